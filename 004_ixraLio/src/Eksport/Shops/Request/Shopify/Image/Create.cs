/*
 * Wraps one image with an optional position, attachment and filename. Each is dropped from the
 * JSON when null, so only the fields that were set are sent.
 */
namespace ixraLio.Eksport.Shops.Request.Shopify.Image
{
    public class Create
    {
        public Image image { get; set; }
    }

    public class Image
    {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? position { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string attachment { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string filename { get; set; }
    }
}
