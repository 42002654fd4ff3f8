/*
 * Wraps a list of Category items; the constructor creates no list, so Categories stays null until
 * something assigns it.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ELRALINOnline.Categories
{
    [System.Reflection.Obfuscation]
    public class Root
    {
        #region Constructors
        // Constructor
        public Root()
        { }
        #endregion

        #region Properties
        public List<Category> Categories { get; set; }
        #endregion

    }
}
