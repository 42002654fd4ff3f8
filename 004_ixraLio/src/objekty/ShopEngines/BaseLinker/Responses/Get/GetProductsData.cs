using System.Collections.Generic;

namespace ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get
{
    /// <summary>
    /// Answer of getProductsData: the products keyed by their id.
    /// </summary>
    public class GetProductsData : StorageSpecificResponseBaseClass
    {
        public Dictionary<string, Product> products { get; set; }

        /// <summary>
        /// A product of the storage: its codes, texts, prices, stock, images, features (pairs of
        /// name and value) and variants; a bundle lists the products it is made of.
        /// </summary>
        public class Product
        {
            public int product_id { get; set; }
            public string ean { get; set; }
            public string sku { get; set; }
            public string name { get; set; }
            public int quantity { get; set; }
            public decimal? price_netto { get; set; }
            public decimal? price_wholesale_netto { get; set; }
            public decimal? average_cost { get; set; }
            public decimal tax_rate { get; set; }
            public decimal weight { get; set; }
            public string description { get; set; }
            public string description_extra1 { get; set; }
            public string description_extra2 { get; set; }
            public string man_name { get; set; }
            public string man_image { get; set; }
            public int category_id { get; set; }
            public string location { get; set; }
            public List<string> images { get; set; }
            public string[][] features { get; set; }
            public List<Variant> variants { get; set; }
            public bool is_bundle { get; set; }
            public List<Bundle> bundle_products { get; set; } = new List<Bundle>();

            public class Variant
            {
                public int variant_id { get; set; }
                public string name { get; set; }
                public string sku { get; set; }
                public string ean { get; set; }
                public decimal price { get; set; }
                public int quantity { get; set; }
            }
        }

        /// <summary>
        /// A product in a bundle and its quantity.
        /// </summary>
        public class Bundle
        {
            public int product_id { get; set; }
            public int qty { get; set; }
        }
    }
}
