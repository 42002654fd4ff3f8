/*
 * Models the JSON body for updating a single product, with nested Meta, Storage, Supplier and
 * Pricesfieldsvalue entries. Newtonsoft.Json serializes each member under its snake_case name as
 * written. Every member of every class is nullable and skipped when null, so the body holds only
 * what the caller assigns: setting just price = 19.99 yields {"price":19.99}.
 */
using Newtonsoft.Json;

/// <summary>
/// https://developers.sellasist.pl/reference/patch_products-product-id/
/// </summary>
namespace ixraLio.Eksport.Interface.Produkt.Request.Sellasist
{
    /// <summary>
    /// The scalar fields, meta and the arrays are independent of one another. Leaving one null
    /// removes its key entirely, while 0, false or an empty string is still sent as a value.
    /// </summary>
    public class Product
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string catalog { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ean { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string symbol { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string location { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? availability_id { get; set; }

        /// <summary>
        /// quantity here is decimal, while Storage.quantity is int, so a fractional amount such as
        /// 2.5 can only be sent at product level.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? quantity { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? weight { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string currency { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? price { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? price_promo { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? price_buy { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? promotion { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? vat { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? status { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? as_set { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? category_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? variants_group_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? manufacturer_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string description { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string description_short { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string title { get; set; }

        /// <summary>
        /// A Meta object with no members set serializes as {}, so assigning an empty Meta still
        /// sends the meta key.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta meta { get; set; }

        /// <summary>
        /// A null array is omitted, whereas an empty array is written as [] and sends the key with
        /// no elements.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string[] images { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int[] categories { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Storage[] storages { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Supplier[] suppliers { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Pricesfieldsvalue[] pricesfieldsvalues { get; set; }
    }

    public class Meta
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string title { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string keywords { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string description { get; set; }
    }

    /// <summary>
    /// Each entry ties a quantity to a storage_id and product_variant_id, with an optional rack_id
    /// and shelf_id. Any unset id is left out of that entry.
    /// </summary>
    public class Storage
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? storage_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? product_variant_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? quantity { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? rack_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? shelf_id { get; set; }
    }

    /// <summary>
    /// An entry with only supplier_id = 4 set serializes as {"supplier_id":4}, with no quantity
    /// key.
    /// </summary>
    public class Supplier
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? quantity { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? supplier_id { get; set; }
    }

    /// <summary>
    /// Pairs a price field id with its value. Because value is a decimal, a price such as 12.50
    /// keeps its fractional part.
    /// </summary>
    public class Pricesfieldsvalue
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? pricesfield_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? value { get; set; }
    }

}
