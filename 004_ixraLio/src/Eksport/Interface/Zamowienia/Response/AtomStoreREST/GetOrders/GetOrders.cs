/*
 * Maps the top-level JSON of an orders response: status, the page, limit and total counters, a
 * Last marker, and orders either as an array under "orders" or as a single object under "order".
 * Both forms deserialize into the Orders type. The counters are nullable, so a caller can tell a
 * missing value from 0.
 */
namespace ixraLio.Eksport.Interface.Zamowienia.Response.AtomStoreREST.GetOrders
{
    public class GetOrders
    {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string status { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? page { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? limit { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? total { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Last last { get; set; }

        /// <summary>
        /// The explicit key "orders" maps onto list. If the response carries only "order", list
        /// stays null, so callers must check both properties.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("orders", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Orders[] list { get; set; }

        [Newtonsoft.Json.JsonProperty("order", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Orders order { get; set; }
    }
    public class Last
    {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? id { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string modified { get; set; }
    }
}
