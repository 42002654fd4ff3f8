/*
 * Holds one page of orders as an array and defines the auction record attached to an order.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Orders
{
[System.Reflection.Obfuscation]
public class List
{
	public int count { get; set; }
	public int pages { get; set; }
	public int page { get; set; }

	/// <summary>
	/// An array, not a List, so its length is fixed once deserialized.
	/// </summary>
	public Order[] list { get; set; }
}

    /// <summary>
    /// Every field is a string, including ids and times, so numeric ids and timestamps must be
    /// parsed before comparison or date arithmetic.
    /// </summary>
    [System.Reflection.Obfuscation]
	public class Auction
    {
        public string auction_order_id { get; set; }
        public string auction_id { get; set; }
        public string real_auction_id { get; set; }
        public string order_id { get; set; }
        public string buyer_id { get; set; }
        public string status_time { get; set; }
        public string payment_time { get; set; }
        public string payment_method { get; set; }
        public string shipment_method { get; set; }
        public string transaction_id { get; set; }
        public string buyer_login { get; set; }
        public string deal_id { get; set; }
    }
}
