/*
 * Customer group body for Json.NET; the nullable and reference members are left out of the output
 * when null, so a request carries only the values that were set.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.CustomerGroup.Add
{
    public partial class Group
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }

        /// <summary>
        /// Being a non-nullable int it is never null, so this attribute never drops it; an unset
        /// value is 0.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int tax_class_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string tax_class_name { get; set; }

        public Extension_Attributes extension_attributes { get; set; }
    }
}
