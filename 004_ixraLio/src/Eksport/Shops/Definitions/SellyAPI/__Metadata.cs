/*
 * Paging and sorting details for a list reply: current page, page size, page count and total item
 * count.
 */
using System.Web.Services;
using Newtonsoft.Json;
using System.ServiceModel.Activation;

namespace ixraLio.Eksport.Shops.Definitions.SellyAPI
{
    namespace OrderList
    {
        public class __Metadata
        {
            public int page { get; set; }
            public int per_page { get; set; }
            public int page_count { get; set; }
            public int total_count { get; set; }
            /// <summary>
            /// Untyped array, so each entry keeps whatever form the JSON reader gives it.
            /// </summary>
            public object[] links { get; set; }
            public string[] sorting { get; set; }
            public string[] sort { get; set; }
            public string[] methods { get; set; }
        }
    }
}
