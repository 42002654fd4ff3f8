/*
 * Holds the filters for listing orders: paging, the status, employee, payment and delivery ids, an
 * order number, ranges for order date and modification date, and a with value. Each property name
 * is the key the filter is sent under.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.OrderListFilteringCriteria
{
    using Newtonsoft.Json;

    public class OrderListFilteringCriterias
    {
        /// <summary>
        /// The int filters cannot be null, so the ignore setting never drops them, and any left
        /// unset go out as 0. Only the string filters are omitted when null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int page { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int limit { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int status_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int employee_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int payment_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int delivery_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string order_number { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string date_from { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string date_to { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string modified_from { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string modified_to { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string with { get; set; }
    }
}
