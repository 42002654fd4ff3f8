/*
 * Describes the JSON replies read back from this shop connection: a version reply, a list of
 * additional field definitions with a total count, a list of carriers with tracking links, and a
 * page of orders with the small types an order draws on. The types hold data only and run no
 * logic. No mapping attributes are used, so a reply fills a property only where its key matches
 * the property name.
 */
using System;

namespace ixraLio.Eksport.Shops.Response.BRW { public class Me { public string version { get; set; } } }

namespace ixraLio.Eksport.Shops.Response.BRW.GetAdditionalFields { public class GetAdditionalFields { public Additional_Fields[] additional_fields { get; set; } public int total_count { get; set; } } public class Additional_Fields { public string code { get; set; } public string description { get; set; } public bool editable { get; set; } public string entity { get; set; } public string label { get; set; } public bool required { get; set; } public string type { get; set; } } }

namespace ixraLio.Eksport.Shops.Response.BRW.GetCarriers { public class GetCarriers { public Carrier[] carriers { get; set; } } public class Carrier { public string code { get; set; } public string label { get; set; } public string standard_code { get; set; } public string tracking_url { get; set; } } }

namespace ixraLio.Eksport.Shops.Response.BRW.Orders {
    using ixraLio.Eksport.Shops.Response.BRW;
    /// <summary>
    /// total_count is read as sent and is not compared with the length of orders.
    /// </summary>
    public class Orders
    {
        public Order[] orders { get; set; }
        public int total_count { get; set; }
    }

    public class DeliveryDate
    {
        /// <summary>
        /// Both bounds are nullable, so an absent or null date stays null instead of becoming
        /// DateTime.MinValue.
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
        /// A decimal amount here, while commission amounts below are strings; the two need different
        /// parsing.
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
        public string amount { get; set; }
        public string code { get; set; }
        public string rate { get; set; }
    }
}
