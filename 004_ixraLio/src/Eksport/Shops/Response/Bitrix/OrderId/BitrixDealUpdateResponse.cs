/*
 * Holds the reply to a deal update: Result is nullable, so a missing result stays null rather than
 * false, alongside timing data and any error text.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Response.Bitrix.OrderId {

    public class BitrixDealUpdateResponse {
        [JsonProperty("result")]
        public bool? Result { get; set; }

        [JsonProperty("time")]
        public BitrixTime Time { get; set; }

        [JsonProperty("error")]
        public string Error { get; set; }

        [JsonProperty("error_description")]
        public string ErrorDescription { get; set; }
    }
}
