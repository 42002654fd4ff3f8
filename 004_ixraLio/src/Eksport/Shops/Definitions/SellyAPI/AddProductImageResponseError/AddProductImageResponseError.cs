/*
 * Error reply for image adds. All three fields are nullable and marked Ignore, so any field
 * missing from the reply simply stays null.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.AddProductImageResponseError
{
    using Newtonsoft.Json;

    public class AddProductImageResponseError
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string message { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string message_detail { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? code { get; set; }
    }
}
