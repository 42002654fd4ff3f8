/*
 * Query filter set for product listing. Every property is nullable and marked Ignore, so
 * serializing writes only the filters a caller set. For example, new Filters { page = 2, limit =
 * 50 } becomes {"page":2,"limit":50}, and an empty Filters becomes {}. Range filters come in
 * _from/_to pairs.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.Filtering.Products
{
    using Newtonsoft.Json;

    public class Filters
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string sort_by { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string sort { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? page { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? limit { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? unit_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string product_ids { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? product_ids_from { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? product_ids_to { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? enable { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string category { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string producer { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string promotion { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? quantity_from { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? quantity_to { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? price_from { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? price_to { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string product_name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string sku { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ean { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string modified_from { get; set; }

    }
}
