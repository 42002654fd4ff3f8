using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    /// <summary>
    /// PRODUCTICON
    /// </summary>
    public class Producticon
    {
        /// <summary>
        /// DOES THE PRODUCT HAVE AN ICON DEFINED?
        /// <para>czy dla produktu zdefiniowano ikonę?</para>
        /// </summary>
        [JsonProperty("productIconExists", NullValueHandling = NullValueHandling.Ignore)]
        public string productIconExists { get; set; }

        /// <summary>
        /// ICON SMALL URL
        /// </summary>
        [JsonProperty("productIconSmallUrl", NullValueHandling = NullValueHandling.Ignore)]
        public string productIconSmallUrl { get; set; }

        /// <summary>
        /// ICON LARGE URL
        /// </summary>
        [JsonProperty("productIconLargeUrl", NullValueHandling = NullValueHandling.Ignore)]
        public string productIconLargeUrl { get; set; }

        /// <summary>
        /// ICON WIDTH IN PIXELS
        /// <para>szerokość ikony w pikselach</para>
        /// </summary>
        [JsonProperty("productIconLargeWidth", NullValueHandling = NullValueHandling.Ignore)]
        public int productIconLargeWidth { get; set; }

        /// <summary>
        /// ICON HEIGHT
        /// <para>wysokość ikony</para>
        /// </summary>
        [JsonProperty("productIconLargeHeight", NullValueHandling = NullValueHandling.Ignore)]
        public int productIconLargeHeight { get; set; }

        /// <summary>
        /// ICON SIZE IN BYTES
        /// <para>rozmiar ikony w bajtach</para>
        /// </summary>
        [JsonProperty("productIconLargeSize", NullValueHandling = NullValueHandling.Ignore)]
        public int productIconLargeSize { get; set; }

        /// <summary>
        /// ICON CHECKSUM
        /// <para>suma kontrolna ikony</para>
        /// </summary>
        [JsonProperty("productIconHash", NullValueHandling = NullValueHandling.Ignore)]
        public string productIconHash { get; set; }
    }
}
