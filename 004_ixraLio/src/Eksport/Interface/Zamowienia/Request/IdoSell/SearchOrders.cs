/*
 * Shapes the search request: the parameters object carries paging, status ids, a date range, shop
 * ids, stock ids and an invoice flag. Every Params member is optional, so the narrowest search
 * sends only the filters a caller sets. Ordersrange, Ordersource and Stock have no ignore
 * attributes, so once one is set its members are always written. A date search needs
 * ordersRange.ordersDateRange with at least ordersDateType.
 */
namespace ixraLio.Eksport.Interface.Zamowienia.Request.IdoSell
{
    /// <summary>
    /// Body of the order search (POST orders/orders/search). Members left null are not sent.
    /// </summary>
    public class SearchOrders
    {
        /// <summary>
        /// The @ lets the C# keyword serve as a member name; it is written as params.
        /// </summary>
        public Params @params { get; set; }
    }

    public class Params
    {
        /// <summary>
        /// Paging pair: resultsLimit sets the page size and resultsPage picks the page.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? resultsLimit { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? resultsPage { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int[] ordersStatusesIds { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Ordersrange ordersRange { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Ordersource orderSource { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Stock[] stocks { get; set; }
        /// <summary>
        /// A string, not a bool, so its value is passed as given.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string clientRequestInvoice { get; set; }
    }

    public class Ordersrange
    {
        /// <summary>
        /// Has no ignore attribute, so a set range with no date range writes it as null.
        /// </summary>
        public Ordersdaterange ordersDateRange { get; set; }
    }

    /// <summary>
    /// Date range of the search, e.g. ordersDateType "add" from ordersDateBegin
    /// ("yyyy-MM-dd HH:mm:ss").
    /// </summary>
    public class Ordersdaterange
    {
        /// <summary>
        /// Always written when a date range is set; only the begin date can be dropped.
        /// </summary>
        public string ordersDateType { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ordersDateBegin { get; set; }
    }

    public class Ordersource
    {
        public int[] shopsIds { get; set; }
    }

    public class Stock
    {
        /// <summary>
        /// An int, so a Stock created without an id sends 0.
        /// </summary>
        public int stockId { get; set; }
    }
}
