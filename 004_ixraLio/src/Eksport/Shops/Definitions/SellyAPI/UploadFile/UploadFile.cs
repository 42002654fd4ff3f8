/*
 * File upload request. method and module are always written, while url and file are omitted when
 * null, so a request can carry just one of them.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.UploadFile
{
    using Newtonsoft.Json;

    public class UploadFile
    {
        public string method { get; set; }
        public string module { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string url { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string file { get; set; }
    }
}
