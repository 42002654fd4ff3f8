/*
 * Rootobject wraps the products array for JsonConvert; each Product carries a name, code, image
 * URL, type, stock, two prices, attributes and variants.
 */
namespace ixraLio.objekty.online.MartCeramic.ProduktyJSON
{
    public class Rootobject
    {
        public Product[] products { get; set; }
    }

    public class Product
    {
        public string name { get; set; }
        public string code { get; set; }
        public string image_url { get; set; }
        public string type { get; set; }
        /// <summary>
        /// Nullable, so a missing or null stock or price stays null, not 0.
        /// </summary>
        public int? stock { get; set; }
        public decimal? price_pln { get; set; }
        public decimal? price_eur { get; set; }
        public Attributes attributes { get; set; }
        public Variant[] variants { get; set; }
    }
}
