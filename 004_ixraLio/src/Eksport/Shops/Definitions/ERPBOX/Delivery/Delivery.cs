using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.Delivery
{
    public class Deliveries
    {
        public List<Key> key { get; set; }
        public int id { get; set; }
        public string name { get; set; }
    }

    public class Key
    {
    }
}
