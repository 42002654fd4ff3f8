/*
 * Models the LeroyMerlin order list: Orders holds an array of Order plus total_count. Alongside it
 * are the delivery window, fulfilment center, promotions, additional fields and commission tax
 * types, which match the Castorama ones except that the promotion total is decimal.
 */
using System;

namespace ixraLio.Eksport.Shops.Response.LeroyMerlin.Orders
{
    public class Orders
    {
        public Order[] orders { get; set; }
        public int total_count { get; set; }
    }

    public class DeliveryDate
    {
        /// <summary>
        /// Nullable, so a missing date stays null rather than becoming DateTime.MinValue.
        /// </summary>
        public DateTime? earliest { get; set; }
        public DateTime? latest { get; set; }
    }

    public class Fulfillment
    {
        public Center center { get; set; }
    }

    public class Center
    {
        public string code { get; set; }
    }

    public class Promotions
    {
        public object[] applied_promotions { get; set; }
        /// <summary>
        /// Decimal, as the deducted total is a money amount that may have a fractional part.
        /// </summary>
        public decimal total_deduced_amount { get; set; }
    }

    public class Order_Additional_Fields
    {
        public string code { get; set; }
        public string type { get; set; }
        public string value { get; set; }
    }

    public class Commission_Taxes
    {
        /// <summary>
        /// Strings, so amount and rate keep their text form until a caller parses them.
        /// </summary>
        public string amount { get; set; }
        public string code { get; set; }
        public string rate { get; set; }
    }


}
