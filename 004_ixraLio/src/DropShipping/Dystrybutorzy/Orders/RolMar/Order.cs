/*
 * Builds an order request body: Order holds Datum entries, and each entry has a wsKey string and
 * parameters that pair product data strings with one delivery record. Json.NET serializes
 * Deliverydata with per-property null handling. String fields left null are dropped from the
 * output, while fields defaulted to an empty string are still sent.
 */
namespace ixraLio.DropShipping.Dystrybutorzy.Orders.RolMar
{
    using Newtonsoft.Json;

    public class Order
    {
        public Datum[] data { get; set; }
    }

    public class Datum
    {
        public string wsKey { get; set; }
        public Param[] param { get; set; }
    }

    public class Param
    {
        public string[] productData { get; set; }

        public Deliverydata deliveryData { get; set; }
    }

    public class Deliverydata
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string firstName { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string lastName { get; set; }

        /// <summary>
        /// Initialized to an empty string, so company is written as an empty value instead of being
        /// omitted when the caller never sets it.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string company { get; set; } = string.Empty;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string email { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string phone { get; set; } = string.Empty;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string street { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string zipCode { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string city { get; set; }

        /// <summary>
        /// Ignoring nulls does nothing for an int, so payment is always written, as 0 when it was
        /// never set.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int payment { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string orderNumber { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string transportServiceProvider { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string comments { get; set; } = string.Empty;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string VATNumber { get; set; } = string.Empty;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string totalOrderValue { get; set; } = string.Empty;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string service { get; set; } = string.Empty;

    }
}
