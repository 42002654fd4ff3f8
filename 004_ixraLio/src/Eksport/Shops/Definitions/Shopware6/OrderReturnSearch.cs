using System.Collections.Generic;
using Newtonsoft.Json;
using ixraLio.Eksport.Shops.Definitions.Shopware6.Input.GetOrdersPOST;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6
{
    /// <summary>
    /// Body of the order-return search (POST api/search/order-return).
    /// </summary>
    public class GetOrderReturnsPOST
    {
        [JsonProperty("limit")]
        public int Limit { get; set; }
        [JsonProperty("page")]
        public int Page { get; set; }
        [JsonProperty("filter")]
        public List<Filter> Filter { get; set; }
        [JsonProperty("sort", NullValueHandling = NullValueHandling.Ignore)]
        public List<Sort> Sort { get; set; }
    }

    /// <summary>
    /// Range bounds of a search filter.
    /// </summary>
    public class Parameters
    {
        [JsonProperty("gte", NullValueHandling = NullValueHandling.Ignore)]
        public string Gte { get; set; }
        [JsonProperty("lte", NullValueHandling = NullValueHandling.Ignore)]
        public string Lte { get; set; }
    }

    /// <summary>
    /// One page of the order-return search answer.
    /// </summary>
    public class OrderReturnListPOST
    {
        [JsonProperty("total")]
        public int Total { get; set; }
        [JsonProperty("data")]
        public List<OrderReturn> Data { get; set; }
    }
}
