/*
 * Describes one stock row for an article detail: ids, name and number, warehouse and bin location,
 * physical and available stock, and purchase price. All properties are nullable with
 * NullValueHandling.Ignore, so unset ones are left out of the written JSON.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.ShopWareREST.Manage.StockManager
{
    [System.Reflection.Obfuscation]
    public class Stock
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? articleDetailId { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? articleId { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string articleName { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string articleNumber { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string warehouse { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string binLocation { get; set; }
        /// <summary>
        /// Kept as a string, not a bool, so the value's text passes through without parsing.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string isDefaultBinLocation { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? physicalStock { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? availableStock { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? purchasePrice { get; set; }
    }
}
