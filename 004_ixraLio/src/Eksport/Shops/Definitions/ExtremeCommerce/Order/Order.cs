using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ExtremeCommerce.Order
{
    /// <summary>
    /// One page of view/{view}/orders; DoCollectionRequest reads "elements".
    /// </summary>
    public class Orders
    {
        public List<Element> elements { get; set; }
    }

    /// <summary>
    /// An order: the buyer's and delivery data come as properties (_firstName, _delivery_city …),
    /// the lines in the carts.
    /// </summary>
    public class Element
    {
        public string symbol { get; set; }
        public string createdTime { get; set; }
        public string status { get; set; }
        public string paymentStatus { get; set; }
        public string currency { get; set; }
        public string delivery { get; set; }
        public string payment { get; set; }
        public Price taxedValue { get; set; }
        public Price deliveryPrice { get; set; }
        public Price paymentPrice { get; set; }
        public Property2[] properties { get; set; }
        public Cart[] carts { get; set; }
    }

    public class Property2
    {
        public string lang { get; set; }
        public string propType { get; set; }
        public string symbol { get; set; }
        public string value { get; set; }
    }

    public class Price
    {
        public decimal amount { get; set; }
        public string taxRate { get; set; }
        public string currency { get; set; }
    }

    public class Cart
    {
        public Item[] items { get; set; }
    }

    /// <summary>
    /// An order line; a set carries its parts in subItems.
    /// </summary>
    public class Item
    {
        public string symbol { get; set; }
        public decimal quantity { get; set; }
        public Price price { get; set; }
        public Item[] subItems { get; set; }
    }
}
