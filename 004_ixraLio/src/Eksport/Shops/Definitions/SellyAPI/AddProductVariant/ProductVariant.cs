/*
 * Request body for creating a product variant, written by Newtonsoft.Json. Optional members either
 * drop out when null or, for quantity, are sent as explicit null. Non-nullable ints and decimals
 * are written every time, so an unset one goes out as 0.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.AddProductVariant
{
    public class ProductVariant
    {
        /// <summary>
        /// Written as a JSON array of ids, in the order held here.
        /// </summary>
        public int[] attributes { get; set; }
        /// <summary>
        /// Ignore acts only on null, and an int is never null, so position is written even when
        /// unset, as 0; the same holds for Default.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int position { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "default", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Default { get; set; }
        /// <summary>
        /// Include overrides the serializer's own null setting, so an unset quantity is still
        /// written as "quantity": null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public decimal? quantity { get; set; }
        public decimal price { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? price_discount_group_1 { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? price_discount_group_2 { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? price_discount_group_3 { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? photo_id { get; set; }
        public int vat { get; set; }
        public string code { get; set; }
        public int main_attribute_id { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string imports_block { get; set; }
        public string delivery_time { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? price_auciton { get; set; }
        public string ean { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? is_promotion { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string warehouse_localisation { get; set; }


    }
}
