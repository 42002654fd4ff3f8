/*
 * Shapes the body of a list request from an optional entity type id, a filter, a sort map and the
 * fields to select. Each property is dropped from the JSON when null, so a model with nothing set
 * serializes as {}.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Dynamic;

namespace ixraLio.Eksport.Shops.Request.Bitrix.Order.List
{
    public class RequestModel
    {
        [JsonProperty("entityTypeId", NullValueHandling = NullValueHandling.Ignore)]
        public int? EntityTypeId { get; set; }

        [JsonProperty("filter", NullValueHandling = NullValueHandling.Ignore)]
        public FilterModel Filter { get; set; }

        [JsonProperty("order", NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, string> Order { get; set; }

        [JsonProperty("select", NullValueHandling = NullValueHandling.Ignore)]
        public string[] Select { get; set; }
    }

    public class FilterModel
    {
        /// <summary>
        /// What goes out is the JSON key, with its &gt;= prefix, and not the C# name. The value is
        /// sent as a string.
        /// </summary>
        [JsonProperty(">=UF_CRM_1773393803986", NullValueHandling = NullValueHandling.Ignore)]
        public string GreaterDate { get; set; }

        /// <summary>
        /// The keys here carry an = prefix before the field name, and their values are strings.
        /// </summary>
        [JsonProperty("=CATEGORY_ID", NullValueHandling = NullValueHandling.Ignore)]
        public string CATEGORY_ID { get; set; }

        [JsonProperty("=UF_CRM_1755586766", NullValueHandling = NullValueHandling.Ignore)]
        public string IsDownload { get; set; }
    }
}
