/*
 * Describe the custom-field and external-reference objects of an order request; every property is
 * a string, and Json.NET leaves out any that is null, so only assigned values reach the body.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddOrder
{
    public class Field
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string key { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string value { get; set; }
    }

    /// <summary>
    /// Can be sent with only some of its three strings set, since unset ones produce no keys at
    /// all.
    /// </summary>
    public class External
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string module { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string external_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
    }
}
