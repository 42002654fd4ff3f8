/*
 * Defines the JSON body for adding a producer, serialized with Newtonsoft.Json: AddProducer
 * carries optional scalar fields plus an array of External entries.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization.Json;

namespace ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddProducer
{
    /// <summary>
    /// Each member left null is dropped from the serialized JSON, so only assigned fields appear in
    /// the body.
    /// </summary>
    public class AddProducer
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string url { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string email { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? recommend { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public External[] externals { get; set; }
    }

    /// <summary>
    /// Has no JsonProperty attributes, so under default settings a null module, external_id or name
    /// is written as an explicit null.
    /// </summary>
    public class External
    {
        public string module { get; set; }
        public string external_id { get; set; }
        public string name { get; set; }
    }

}
