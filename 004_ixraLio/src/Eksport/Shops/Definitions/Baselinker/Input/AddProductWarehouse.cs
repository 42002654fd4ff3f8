using System.Collections.Generic;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
{
    /// <summary>
    /// Parameters of the BaseLinker "addInventoryProduct" method (adds a catalogue product, or
    /// updates it when product_id is given). Fields left null are not sent, so an update changes
    /// only what is set.
    /// </summary>
    [JsonObject(MemberSerialization.OptOut, ItemNullValueHandling = NullValueHandling.Ignore)]
    [System.Reflection.Obfuscation]
    public class AddProductWarehouse
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string inventory_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? product_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? parent_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? is_bundle { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ean { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string sku { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? tax_rate { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? weight { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? height { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? width { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? length { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? average_cost { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? star { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? manufacturer_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? category_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, decimal> prices { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, int> stock { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, string> locations { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, string> text_fields { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, string> images { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<long, int> bundle_products { get; set; }
    }

    /// <summary>
    /// "addInventoryProduct" sent for an existing product to set only its features (parameters).
    /// </summary>
    [System.Reflection.Obfuscation]
    public class AddProductWarehouseParam
    {
        public string inventory_id { get; set; }
        public int product_id { get; set; }
        public Description text_fields { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Description
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string description { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, string> features { get; set; }
    }
}
