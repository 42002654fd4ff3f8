/*
 * Supporting types for Castorama order data: a nullable delivery window, a fulfilment center code,
 * promotions, order additional fields as code, type and value strings, and commission taxes.
 */
using System;

namespace ixraLio.Eksport.Shops.Response.Castorama.Orders
{
    public class DeliveryDate
    {
        /// <summary>
        /// Nullable, so an absent earliest or latest date stays null instead of DateTime.MinValue.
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
        /// An int here, where the LeroyMerlin Promotions uses decimal, so this copy holds only
        /// whole amounts.
        /// </summary>
        public int total_deduced_amount { get; set; }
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
        /// Amount and rate are strings, so converting them to numbers is left to the caller.
        /// </summary>
        public string amount { get; set; }
        public string code { get; set; }
        public string rate { get; set; }
    }


}
