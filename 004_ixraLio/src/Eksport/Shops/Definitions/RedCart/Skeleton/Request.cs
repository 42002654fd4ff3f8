/*
 * Describes the common request envelope with key, view type, module, method, parameters and
 * options; null members are omitted when Newtonsoft.Json writes it.
 */
using Newtonsoft.Json;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.RedCart.Skeleton
{
    [Obfuscation]
    public class Request
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string key { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string viewType { get; set; } 
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string module { get; set; } 
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string method { get; set; } 
        /// <summary>
        /// Typed as object, so any serializable value can be passed and is written in its own JSON
        /// shape.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public object parameters { get; set; } 
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public object options { get; set; }
    }
}
