/*
 * Pairs a list of orders with a result flag and optional error fields; Orders stays null unless
 * assigned, and result defaults to false.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ELRALINOnline.Orders
{
    [System.Reflection.Obfuscation]
    public class Response
    {
        #region Constructors
        // Constructor
        public Response()
        { }
        #endregion

        #region Properties
        public List<Order> Orders { get; set; }
        public bool result { get; set; }
        // Optional
        public string error { get; set; }
        // Optional
        public string error_description { get; set; }
        #endregion
    }
}
