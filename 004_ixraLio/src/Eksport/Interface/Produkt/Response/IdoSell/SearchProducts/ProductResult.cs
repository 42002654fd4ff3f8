/*
 * Deserialization target for one product in an IdoSell product search reply, with explicit
 * JsonProperty names for its camelCase keys. The deleted and visible markers stay as the strings
 * sent, and the names for each language sit in ProductDescriptionsLangData.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    public class ProductResult
    {
        [JsonProperty("productId")]
        public int ProductId { get; set; }

        [JsonProperty("productDisplayedCode")]
        public string ProductDisplayedCode { get; set; }

        [JsonProperty("productIsDeleted")]
        public string ProductIsDeleted { get; set; }

        [JsonProperty("productIsVisible")]
        public string ProductIsVisible { get; set; }

        /// <summary>
        /// Starts as an empty list, so a missing key leaves an empty list instead of null.
        /// </summary>
        [JsonProperty("productDescriptionsLangData")]
        public List<ProductLangData> ProductDescriptionsLangData { get; set; } = new List<ProductLangData>();
    }

    // Bieģošā atbilžu strukturā katra produkta nosaukums tiek līdzi “productDescriptionsLangData”
    public class ProductLangData
    {
        [JsonProperty("langId")]
        public string LangId { get; set; }            // piem. "pol"

        [JsonProperty("productName")]
        public string ProductName { get; set; }
    }



}
