/*
 * Request for the addInventoryProduct method, with its reply typed as Responses.Add.AddProduct.
 * Most properties carry NullValueHandling.Ignore, so Newtonsoft.Json leaves them out of the JSON
 * while they are null. Only the fields a caller sets are sent.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Add
{
    public class AddProductWarehouse : WarehouseStorageSpecificRequestBaseClass<ixraLio.objekty.ShopEngines.BaseLinker.Responses.Add.AddProduct>
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string inventory_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? product_id { get; set; } = null;
        /// <summary>
        /// Has no Ignore setting, so unless the serializer settings say otherwise, an unset
        /// parent_id is written as null.
        /// </summary>
        public int? parent_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? is_bundle { get; set; } = null;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ean { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string sku { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? tax_rate { get; set; } = null;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? weight { get; set; } = null;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? height { get; set; } = null;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? width { get; set; } = null;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? length { get; set; } = null;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? star { get; set; } = null;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? manufacturer_id { get; set; } = null;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? category_id { get; set; } = null;
        /// <summary>
        /// Keyed by string; each entry becomes a property of a JSON object.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, string> locations { get; set; } = null;
        /// <summary>
        /// Has no Ignore setting, so an unset value is written as null. Newtonsoft writes the long
        /// keys as JSON property-name strings, for example {"42":2}.
        /// </summary>
        public Dictionary<long, int> bundle_products { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, decimal> prices { get; set; } = null;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, int> stock { get; set; } = null;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Description text_fields { get; set; } = null;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<string> images { get; set; } = null;
        public AddProductWarehouse() : base("addInventoryProduct")
        {
        }

        /// <summary>
        /// Nested object sent as text_fields; name and description are each dropped when null.
        /// </summary>
        public class Description
        {
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string name { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string description { get; set; }
        }

    }
}
