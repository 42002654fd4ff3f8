/*
 * Holds a list of maps, each pairing a numeric id with a key, a name and a description.
 */
namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.DocumentMap
{
    public class DocumentMaps
    {
        public Map[] MapList { get; set; }
    }

    public class Map
    {
        public int id { get; set; }
        public string key { get; set; }
        public string description { get; set; }
        public string name { get; set; }
    }
}
