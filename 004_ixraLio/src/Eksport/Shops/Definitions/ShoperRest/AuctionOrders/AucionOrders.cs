/*
 * Plain data shapes for one page of auction-order records read from JSON. List carries the paging
 * counters (count, pages, page) and an array of Order entries, and each Order holds the ids,
 * method names, buyer fields and timestamps of one record. The timestamps are stored as strings,
 * so these types do no date parsing.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.AuctionOrders
{
    /// <summary>
    ///  List
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class List
    {
        public int count { get; set; }
        public int pages { get; set; }
        public int page { get; set; }
        public Order[] list { get; set; }
    }

    /// <summary>
    ///  Order
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class Order
    {
        public int auction_order_id { get; set; }
        public int auction_id { get; set; }
        /// <summary>
        /// real_auction_id is a string while auction_id is an int, so comparing the two needs a
        /// conversion first.
        /// </summary>
        public string real_auction_id { get; set; }
        public int order_id { get; set; }
        public int buyer_id { get; set; }
        public string status_time { get; set; }
        public string payment_time { get; set; }
        public string payment_method { get; set; }
        public string shipment_method { get; set; }
        public string transaction_id { get; set; }
        public string buyer_login { get; set; }
        public string deal_id { get; set; }
        public int auction_house_id { get; set; }
    }
}
