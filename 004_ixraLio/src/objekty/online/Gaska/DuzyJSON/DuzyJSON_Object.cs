/*
 * Newtonsoft.Json classes for a product list in which every field, prices, weights and stock
 * included, is kept as a string, so numbers arrive as text and any parsing is up to the caller.
 */
using Newtonsoft.Json;

namespace ixraLio.objekty.online.Gaska.DuzyJSON
{
    /// <summary>
    /// Wraps the list in a Property1 property, so it reads a JSON object with that key, not a bare
    /// array.
    /// </summary>
    public class Rootobject
    {
        public Class1[] Property1 { get; set; }
    }

    public class Class1
    {
        /// <summary>
        /// NullValueHandling.Ignore leaves a property unassigned when the JSON value is null and
        /// omits null properties when serializing.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string codeGaska { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string unit { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ean { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string description { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string technicalDetails { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string netPrice { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string grossPrice { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string currencyPrice { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string netWeight { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string grossWeight { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string inStock { get; set; }
    }

}
