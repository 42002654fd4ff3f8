/*
 * Request for an order's payment history, with a flag that is always sent.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
{
    [JsonObject(MemberSerialization.OptIn)]
    [System.Reflection.Obfuscation]
    public class GetOrderPaymentsHistory
    {
        [JsonProperty(PropertyName = "order_id", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int order_id { get; set; }

        [JsonProperty(PropertyName = "show_full_history", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public bool show_full_history { get; set; }

        /// <summary>
        /// Sets show_full_history to false, which a bool already holds by default, so the flag goes
        /// out as false unless it is changed.
        /// </summary>
        public GetOrderPaymentsHistory()
            {
            show_full_history = false;
            }
    }
}
