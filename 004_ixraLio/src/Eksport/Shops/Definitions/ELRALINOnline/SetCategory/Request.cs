/*
 * Carries one category's fields together with a Guid named Setting and a ForeignIdentity string;
 * an unset Setting is Guid.Empty and an unset Parent is 0.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.ELRALINOnline.SetCategory
{
    [System.Reflection.Obfuscation]
    public class Request
    {
        #region Constructors
        // Constructor
        public Request()
        { }
        #endregion

        #region Properties
        public Guid Setting { get; set; }
        public string ForeignIdentity { get; set; }
        public int Distributor { get; set; }
        public string Name { get; set; }
        public int Parent { get; set; }
        #endregion
    }
}
