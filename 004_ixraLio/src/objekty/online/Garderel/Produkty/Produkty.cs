/*
 * Product list envelope with the same layout as the category one. meta is object[], so its
 * elements are read as raw JSON values without a fixed shape. Prices and stock arrive as strings
 * and are kept as text, and assets holds the photo and uri strings of each product.
 */
namespace ixraLio.objekty.online.Garderel.Produkty
{
    public class Rootobject
    {
        public object[] meta { get; set; }
        public Datum[] data { get; set; }
    }

    public class Datum
    {
        public int id { get; set; }
        public string externalId { get; set; }
        public string cat_id { get; set; }
        public string name { get; set; }
        public string garderelIndex { get; set; }
        public string externalIndex { get; set; }
        public string supplierName { get; set; }
        public string supplierLogo { get; set; }
        public string priceNet { get; set; }
        public string priceGross { get; set; }
        public string inStock { get; set; }
        public Assets assets { get; set; }
    }

    public class Assets
    {
        public string photo { get; set; }
        public string uri { get; set; }
    }

}
