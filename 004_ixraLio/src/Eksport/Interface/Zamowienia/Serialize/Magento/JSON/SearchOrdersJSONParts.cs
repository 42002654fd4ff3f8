using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Zamowienia.Serialize.Magento.JSON
{
    public class Item
    {
    }

    public class Shipping
    {
        public Address address { get; set; }
    }

    public class Address
    {
        public List<Street> street { get; set; }
        public string city { get; set; }
        public string company { get; set; }
        public string country_id { get; set; }
        public string firstname { get; set; }
        public string lastname { get; set; }
        public string postcode { get; set; }
        public string telephone { get; set; }
    }

    public class Street
    {
    }
}
