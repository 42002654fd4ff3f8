/*
 * Sale channel shapes: a platform with a string id, and a root whose platforms field is one
 * string.
 */
namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.SaleChannels
{
    public class Platform
    {
        public string id { get; set; }
        public string description { get; set; }
        public string name { get; set; }
    }

    public class Rootobject
    {
        public string platforms { get; set; }
    }
}
