/*
 * Platform shape holding a numeric id, a text key, a name and a description.
 */
namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.Platforms
{
    public class Platform
    {
        public int id { get; set; }
        public string key { get; set; }
        public string name { get; set; }
        public string description { get; set; }
    }
}
