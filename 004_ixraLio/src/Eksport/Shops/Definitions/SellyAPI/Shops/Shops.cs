/*
 * List of shops under data, each with a numeric id, rate and position plus a name.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.Shops
{
    public class Shops
    {
        public Shop[] data { get; set; }
    }

    public class Shop
    {
        public int id { get; set; }
        public int rate { get; set; }
        public string name { get; set; }
        public int position { get; set; }
    }
}
