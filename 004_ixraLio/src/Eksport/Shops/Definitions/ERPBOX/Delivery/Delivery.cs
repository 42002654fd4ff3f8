/*
 * Delivery method shape holding a numeric id, a text key and a name.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.Delivery
{
    public class Deliveries
    {
        public string key { get; set; }
        public int id { get; set; }
        public string name { get; set; }
    }

}
