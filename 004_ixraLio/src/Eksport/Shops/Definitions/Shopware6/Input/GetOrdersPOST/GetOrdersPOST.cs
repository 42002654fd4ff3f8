/*
 * Shapes the JSON bodies of Shopware 6 search calls: FilterOrder and SortOrder for the order
 * search, and Filter and Sort for the order-return search. A filter sends either a value or a
 * range in parameters. The Ignore rules drop whichever is null, so only the one that is set goes
 * out.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Input.GetOrdersPOST
{
    /// <summary>
    /// Body of the order search (POST api/search/order): filters, sort, page size and page.
    /// </summary>
    public class GetOrdersPOST
    {
        public List<FilterOrder> filter { get; set; }
        public List<SortOrder> sort { get; set; }
        public int limit { get; set; }
        public int page { get; set; }
    }

    public class FilterOrder
    {
        public string type { get; set; }
        public string field { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string value { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Parameters parameters { get; set; }
    }

    /// <summary>
    /// gte and lte are strings, so bounds such as dates are formatted by the caller, and a null
    /// bound is left out.
    /// </summary>
    public class Parameters
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string gte { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string lte { get; set; }
    }

    public class SortOrder
    {
        public string field { get; set; }
        public string order { get; set; }
        public bool naturalSorting { get; set; }
    }

    /// <summary>
    /// Filter of the order-return search (GetOrderReturnsPOST).
    /// </summary>
    public class Filter
    {
        /// <summary>
        /// Filter maps its PascalCase members to the lowercase JSON names, giving the same body
        /// shape as FilterOrder.
        /// </summary>
        [JsonProperty("field")]
        public string Field { get; set; }
        /// <summary>
        /// This Parameters is Shopware6.Parameters, not the class of the same name declared in this
        /// namespace.
        /// </summary>
        [JsonProperty("parameters", NullValueHandling = NullValueHandling.Ignore)]
        public Shopware6.Parameters Parameters { get; set; }
        [JsonProperty("type")]
        public string Type { get; set; }
        [JsonProperty("value", NullValueHandling = NullValueHandling.Ignore)]
        public string Value { get; set; }
    }

    /// <summary>
    /// Sort of the order-return search (GetOrderReturnsPOST).
    /// </summary>
    public class Sort
    {
        [JsonProperty("naturalSorting")]
        public bool NaturalSorting { get; set; }
        [JsonProperty("field")]
        public string Field { get; set; }
        [JsonProperty("order")]
        public string Order { get; set; }
    }
}
