/*
 * Builds the JSON body of an IdoSell product search: Product wraps a Params object under the key
 * "params", which lists the elements to return and the product identifiers to look up. Every
 * property uses NullValueHandling.Ignore, so sections left null are not sent.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Produkt.Request.IdoSell.Search
{
    public class Product
    {
        [JsonProperty("params", NullValueHandling = NullValueHandling.Ignore)]
        public Params Params { get; set; }
    }

    public class Params
    {
        [JsonProperty("returnElements", NullValueHandling = NullValueHandling.Ignore)]
        public List<string> ReturnElements { get; set; }

        [JsonProperty("productParams", NullValueHandling = NullValueHandling.Ignore)]
        public List<ProductParam> ProductParams { get; set; }
    }

    /// <summary>
    /// Each entry can identify a product by code, id, external size code, producer code or name;
    /// only the ones that are set are written.
    /// </summary>
    public class ProductParam
    {
        [JsonProperty("productCode", NullValueHandling = NullValueHandling.Ignore)]
        public string ProductCode { get; set; }

        [JsonProperty("productId", NullValueHandling = NullValueHandling.Ignore)]
        public string ProductId { get; set; }

        [JsonProperty("productSizeCodeExternal", NullValueHandling = NullValueHandling.Ignore)]
        public string ProductSizeCodeExternal { get; set; }

        [JsonProperty("productProducerCode", NullValueHandling = NullValueHandling.Ignore)]
        public string ProductProducerCode { get; set; }

        [JsonProperty("productName", NullValueHandling = NullValueHandling.Ignore)]
        public string ProductName { get; set; }
    }
}
