/*
 * Mirrors a JSON envelope listing variants: a status code, metadata with a self link and method
 * names, and an array of variants, each carrying its features.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductVariantResponse
{
    public class ProductVariantResponse
    {
        public int statuscode { get; set; }
        public __Metadata __metadata { get; set; }
        public ProductVariant[] data { get; set; }
    }

    public class __Metadata
    {
        public Links links { get; set; }
        public string[] methods { get; set; }
    }

    public class Links
    {
        public string self { get; set; }
    }

    public class ProductVariant
    {
        public int variant_id { get; set; }
        public int product_id { get; set; }
        public int position { get; set; }
        public int _default { get; set; }
        /// <summary>
        /// quantity and the prices are decimal? here, whereas the ProductVariant in
        /// AddProductVariantResponse holds quantity as int; only this class keeps a stock value
        /// such as 2.5 as is.
        /// </summary>
        public decimal? quantity { get; set; }
        public decimal? price { get; set; }
        public decimal? price_discount_group_1 { get; set; }
        public decimal? price_discount_group_2 { get; set; }
        public decimal? price_discount_group_3 { get; set; }
        /// <summary>
        /// photo_id, vat, position and the other plain ints cannot take a JSON null;
        /// Newtonsoft.Json raises an error if one arrives there.
        /// </summary>
        public int photo_id { get; set; }
        public int vat { get; set; }
        public string code { get; set; }
        public int main_attribute_id { get; set; }
        public string imports_block { get; set; }
        public string delivery_time { get; set; }
        public decimal? price_auciton { get; set; }
        public string ean { get; set; }
        public int is_promotion { get; set; }
        public string warehouse_localisation { get; set; }
        public string photo { get; set; }
        public Feature[] features { get; set; }
        public string uri { get; set; }
    }

    public class Feature
    {
        public int feature_id { get; set; }
        public int group_id { get; set; }
        public string name { get; set; }
        public string value { get; set; }
        public string position { get; set; }
    }
}
