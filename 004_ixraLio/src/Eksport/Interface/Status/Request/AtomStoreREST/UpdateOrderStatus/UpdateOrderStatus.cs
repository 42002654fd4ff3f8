/*
 * JSON body for an AtomStore REST order status update. Every member marked to ignore nulls is left
 * out when unset, so only the values a caller fills are sent.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Status.Request.AtomStoreREST.UpdateOrderStatus
{
    public class UpdateOrderStatus
    {
        public Order_Status order_status { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? check_wz { get; set; }
    }
    public class Order_Status
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string comments { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string email_subject { get; set; }
        /// <summary>
        /// Serialized under the name "public", which is a C# keyword.
        /// </summary>
        [JsonProperty("public", NullValueHandling = NullValueHandling.Ignore)]
        public bool? _public { get; set; }
    }
}
