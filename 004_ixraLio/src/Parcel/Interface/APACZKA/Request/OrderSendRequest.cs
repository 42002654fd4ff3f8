/*
 * Wraps an order under the JSON key "order", omitted when null.
 */
using Newtonsoft.Json;

namespace ixraLio.Parcel.Interface.APACZKA.Request
{
    public class OrderSendRequest
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Order order { get; set; }
    }
}
