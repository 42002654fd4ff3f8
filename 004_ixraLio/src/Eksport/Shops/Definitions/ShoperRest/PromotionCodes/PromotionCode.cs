/*
 * Holds one page of promotion codes in the same count/pages/page/list paging shape. Each entry
 * keeps amounts, quantities and limits mostly as strings. The date bounds are DateTime? values,
 * handled by a converter given a date-only format. Category and product limits are nullable
 * integer arrays, while producer and group limits stay as untyped objects.
 */
using System;
using System.Reflection;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.PromotionCodes
{
    [Obfuscation]
    public class PromotionCode
    {
        public string count { get; set; }
        public int pages { get; set; }
        public int page { get; set; }
        public List[] list { get; set; }
    }

    [Obfuscation]
    public class List
    {
        public int code_id { get; set; }
        public string name { get; set; }
        public string code { get; set; }
        public string discount_type { get; set; }
        public string discount { get; set; }

        /// <summary>
        /// Json.NET builds the converter by passing "yyyy-MM-dd" to its constructor. That format
        /// has no time part, so the bound is handled as a date only.
        /// </summary>
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? time_from { get; set; }

        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? time_to { get; set; }
        public string min_amount { get; set; }
        public string max_amount { get; set; }
        public string min_quantity { get; set; }
        public string max_quantity { get; set; }
        public string usage_limit { get; set; }
        public string peruser_limit { get; set; }
        /// <summary>
        /// int?[] lets an individual element be null. object[] fields keep their elements untyped.
        /// </summary>
        public int?[] categories_limit { get; set; }
        public object[] producers_limit { get; set; }
        public int?[] products_limit { get; set; }
        public object[] groups_limit { get; set; }
        /// <summary>
        /// global is a C# keyword, so the property carries the @ prefix. Its member name is still
        /// global.
        /// </summary>
        public string @global { get; set; }
        public int? active { get; set; }
    }
}
