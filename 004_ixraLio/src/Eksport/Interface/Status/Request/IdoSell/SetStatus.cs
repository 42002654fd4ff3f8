/*
 * IdoSell body for changing order statuses: a params object wrapping the orders array. Each of the
 * four order fields is dropped from the JSON when null, so an order carries only the identifiers
 * and status values the caller sets.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Status.Request.IdoSell
{
    public class SetStatus
    {
        [JsonProperty("params")]
        public Params _params { get; set; }
    }
    public class Params
    {
        public Order[] orders { get; set; }
    }

    public class Order
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string orderId { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? orderSerialNumber { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string orderStatus { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? orderStatusId { get; set; }
    }

}
