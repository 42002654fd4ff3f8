/*
 * Request bodies for Sellasist: OrderLine describes one order line and NewField defines a custom
 * field with optional numeric bounds and option values. Members marked Ignore are omitted from the
 * JSON when null, so a caller sends only what it sets.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Sellasist.Status.Request
{
    public class OrderLine
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? order_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? product_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? variant_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
        /// <summary>
        /// Quantity, price and weight are nullable decimals, so each can be left out on its own.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? quantity { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? price { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? weight { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string additional_information { get; set; }
        /// <summary>
        /// Sent as a plain string, not as a structured list.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string selected_options { get; set; }
    }

    public class NewField
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string type { get; set; }
        /// <summary>
        /// min and max are dropped from the JSON when not set.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? min { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? max { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string option_type { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string file_type { get; set; }
        /// <summary>
        /// Value has no Ignore setting, so a Value with a null title is written as "title": null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Value[] values { get; set; }
    }
    public class Value
    {
        public string title { get; set; }
    }

}
