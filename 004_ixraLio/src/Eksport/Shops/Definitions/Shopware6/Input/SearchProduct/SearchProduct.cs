/*
 * Describes the JSON body of a search request: paging, filters, sorting, post-filters,
 * associations, aggregations, grouping, field selection, a search term and a total-count mode.
 * Most members carry Json.NET's NullValueHandling.Ignore, so an unset reference or nullable value
 * leaves its key out of the request rather than writing null. Non-nullable value types such as
 * limit and naturalSorting are always written.
 */
namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Input.SearchProduct
{
    public class Body
    {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? page { get; set; }
        /// <summary>
        /// limit is a plain int, so the Ignore setting never applies to it and an unset limit is
        /// sent as 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int limit { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Filter[] filter { get; set; }
        /// <summary>
        /// sort has no attribute of its own, so whether a null array is written as null or left out
        /// depends on the serializer settings in use.
        /// </summary>
        public Sort[] sort { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "post-filter")]
        public PostFilter[] postfilter { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Associations associations { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Aggregation[] aggregations { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string[] grouping { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string[] fields { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string term { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "total-count-mode")]
        public string totalcountmode { get; set; }
    }

    public class Associations
    {
    }

    public class Filter
    {
        /// <summary>
        /// type, field and value carry no Ignore setting, so a null in any of them follows the
        /// serializer settings rather than being dropped.
        /// </summary>
        public string type { get; set; }
        public string field { get; set; }
        public string value { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Parameters parameters { get; set; }
    }

    public class Parameters
    {
        /// <summary>
        /// Both bounds are strings and each is omitted when null, so setting only gt writes an
        /// object holding gt alone.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string lt { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string gt { get; set; }
    }

    public class Sort
    {
        public string field { get; set; }
        public string order { get; set; }
        /// <summary>
        /// naturalSorting is a bool, so false is still written whenever the sort entry is
        /// serialized.
        /// </summary>
        public bool naturalSorting { get; set; }
    }

    public class PostFilter
    {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string type { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string field { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string value { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Parameters parameters { get; set; }
    }

    public class Aggregation
    {
        public string name { get; set; }
        public string type { get; set; }
        public string field { get; set; }
    }

}
