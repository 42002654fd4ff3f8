using ixraLio.Eksport.Interface.Produkt.IAI.Product;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Status.Response.IdoSell
{
    /// <summary>
    /// results is typed as Result, resolved through the Produkt namespace import, not the local
    /// Results class.
    /// </summary>
    public class Orders
    {
        public Result results { get; set; }
    }

    public class Results
    {
        public OrderResults ordersResults { get; set; }
    }

    /// <summary>
    /// Result of one order; null fields are omitted if the object is serialized again.
    /// </summary>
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
