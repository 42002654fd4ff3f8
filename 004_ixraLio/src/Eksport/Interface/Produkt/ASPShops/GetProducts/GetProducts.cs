/*
 * Products models one page of a product listing: success, msg, a Datum array and a Paging block.
 * Paging holds counters, flags and next/previous URLs exactly as read; nothing here derives one
 * value from another.
 */
using System.Reflection;

namespace ixraLio.Eksport.Interface.Produkt.ASPShops.GetProducts
{
    [Obfuscation]
    public class Products
    {
        public bool success { get; set; }

        public string msg { get; set; }

        public Datum[] data { get; set; }

        public Paging paging { get; set; }
    }

    [Obfuscation]
    public class Paging
    {
        public string finder { get; set; }

        public int page { get; set; }

        public int current { get; set; }

        public int count { get; set; }

        public int perPage { get; set; }

        public int start { get; set; }

        public int end { get; set; }

        public bool hasPrevPage { get; set; }

        public bool hasNextPage { get; set; }

        public int pageCount { get; set; }

        /// <summary>
        /// sort, direction, limit and scope are typed object, so any JSON value fits; Newtonsoft
        /// yields null, a primitive or a JToken.
        /// </summary>
        public object sort { get; set; }

        public object direction { get; set; }

        public object limit { get; set; }

        public bool sortDefault { get; set; }

        public bool directionDefault { get; set; }

        public object scope { get; set; }

        public object[] completeSort { get; set; }

        public string nextPageUrl { get; set; }

        public object prevPageUrl { get; set; }
    }

    [Obfuscation]
    public class Datum
    {
        /// <summary>
        /// Non-nullable, so a missing id reads as 0, unlike the nullable id of the Fast.Datum type.
        /// </summary>
        public int id { get; set; }

        public string code { get; set; }

        public string ean { get; set; }

        public decimal vat { get; set; }

        public decimal price { get; set; }

        public decimal dealer_price { get; set; }
    }
}
