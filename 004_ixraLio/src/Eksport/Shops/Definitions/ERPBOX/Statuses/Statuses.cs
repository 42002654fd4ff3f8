/*
 * Status shape holding a numeric id, a text key and a name.
 */
namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.Statuses
{
    public class Statusy
    {
        public int id { get; set; }
        public string key { get; set; }
        public string name { get; set; }
    }
}
