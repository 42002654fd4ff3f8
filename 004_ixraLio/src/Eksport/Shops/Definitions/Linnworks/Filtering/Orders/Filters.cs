/*
 * Holds the paging and filter settings for an order query. When serialized, members that are null
 * (the filters string, the fulfilmentCenter Guid? and the two object members) are left out of the
 * JSON. The two int paging members are always written.
 */
using Newtonsoft.Json;
using System;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Filtering.Orders
{
    [System.Reflection.Obfuscation]
    public class Filters
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int entriesPerPage { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int pageNumber { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string filters { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Guid? fulfilmentCenter { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object sorting { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object additionalFilter { get; set; }
    }
}
