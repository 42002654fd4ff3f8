using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    public class Productimage
    {

        [JsonProperty("productImageLargeUrl", NullValueHandling = NullValueHandling.Ignore)]
        public string productImageLargeUrl { get; set; }

        [JsonProperty("productImageMediumUrl", NullValueHandling = NullValueHandling.Ignore)]
        public string productImageMediumUrl { get; set; }

        [JsonProperty("productImageSmallUrl", NullValueHandling = NullValueHandling.Ignore)]
        public string productImageSmallUrl { get; set; }

        /// <summary>
        /// The id is a string, so a numeric JSON id is stored as its text form; for example 12
        /// becomes "12".
        /// </summary>
        [JsonProperty("productImageId", NullValueHandling = NullValueHandling.Ignore)]
        public string productImageId { get; set; }

        /// <summary>
        /// Width and height stay 0 when the key is absent or null, so a 0 can mean the value was
        /// missing rather than a zero-pixel image.
        /// </summary>
        [JsonProperty("productImageWidth", NullValueHandling = NullValueHandling.Ignore)]
        public int productImageWidth { get; set; }

        [JsonProperty("productImageHeight", NullValueHandling = NullValueHandling.Ignore)]
        public int productImageHeight { get; set; }

        /// <summary>
        /// A float, so a JSON number here is stored at single precision.
        /// </summary>
        [JsonProperty("productImageSize", NullValueHandling = NullValueHandling.Ignore)]
        public float productImageSize { get; set; }

        [JsonProperty("productImageDate", NullValueHandling = NullValueHandling.Ignore)]
        public string productImageDate { get; set; }

        /// <summary>
        /// Also an int, so a missing priority reads as 0 and sorts like a real 0.
        /// </summary>
        [JsonProperty("productImagePriority", NullValueHandling = NullValueHandling.Ignore)]
        public int productImagePriority { get; set; }

        [JsonProperty("productImageHash", NullValueHandling = NullValueHandling.Ignore)]
        public string productImageHash { get; set; }
    }
}
