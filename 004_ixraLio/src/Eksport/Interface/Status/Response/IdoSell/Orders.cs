/*
 * Reads IdoSell's reply to an order update into results and ordersResults. The three fields are
 * nullable and skipped when null on writing. On reading, a field missing from the reply stays
 * null, so check it before use.
 */
using ixraLio.Eksport.Interface.Produkt.IAI.Product;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Status.Response.IdoSell
{
    /// <summary>
    /// Reply to an orders update; ordersResults holds one entry per order sent.
    /// </summary>
    public class Orders
    {
        public Results results { get; set; }
    }

    public class Results
    {
        public OrderResults[] ordersResults { get; set; }
    }

    public class OrderResults
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string orderId { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? orderSerialNumber { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string orderStatus { get; set; }
    }
}
