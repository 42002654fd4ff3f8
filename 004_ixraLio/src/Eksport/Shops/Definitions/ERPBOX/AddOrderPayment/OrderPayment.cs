/*
 * Describes a payment added to an order on the ERPBOX side. paymentDate and amount are nullable
 * and are left out of the JSON when unset.
 */
using Newtonsoft.Json;
using System;

namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.AddOrderPayment
{
    public class OrderPayment
    {
        public string idExternal { get; set; }
        public int type { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? paymentDate { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? amount { get; set; }
        public string comment { get; set; }
    }
}
