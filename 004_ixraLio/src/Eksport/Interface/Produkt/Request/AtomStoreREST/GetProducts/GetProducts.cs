/*
 * GetProducts holds query fields, and Ignore drops null strings from the JSON. page and limit are
 * non-nullable ints, so Ignore never applies: an unset limit is still written as "limit":0.
 */
namespace ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.GetProducts
{
    using Newtonsoft.Json;

    public class GetProducts
    {

        [JsonProperty("page", NullValueHandling = NullValueHandling.Ignore)]
        public int page { get; set; }

        [JsonProperty("limit", NullValueHandling = NullValueHandling.Ignore)]
        public int limit { get; set; }

        /// <summary>
        /// modified, created and media_modified are strings, so their format is passed through
        /// unchecked.
        /// </summary>
        [JsonProperty("modified", NullValueHandling = NullValueHandling.Ignore)]
        public string modified { get; set; }

        [JsonProperty("created", NullValueHandling = NullValueHandling.Ignore)]
        public string created { get; set; }

        [JsonProperty("media_modified", NullValueHandling = NullValueHandling.Ignore)]
        public string media_modified { get; set; }
    }
}
