using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ExtremeCommerce.Order
{
    /// <summary>
    /// One page of a view's orders (view/{symbol}/orders); the client pages through elements.
    /// </summary>
    public class Orders
    {
        public List<Element> elements { get; set; }
    }

    /// <summary>
    /// One order of a view. The buyer's data (name, address, e-mail, NIP …) come as properties
    /// named by symbol.
    /// </summary>
    public class Element
    {
        public string symbol { get; set; }
        public string status { get; set; }
        public string createdTime { get; set; }
        public string currency { get; set; }
        public string delivery { get; set; }
        public string payment { get; set; }
        public string paymentStatus { get; set; }
        public Amount taxedValue { get; set; }
        public Price deliveryPrice { get; set; }
        public Price paymentPrice { get; set; }
        public Property2[] properties { get; set; }
        public Cart[] carts { get; set; }
    }

    public class Amount
    {
        public decimal amount { get; set; }
    }

    /// <summary>
    /// A gross amount with its tax rate as text, e.g. "23%".
    /// </summary>
    public class Price
    {
        public decimal amount { get; set; }
        public string taxRate { get; set; }
    }

    public class Property2
    {
        public string symbol { get; set; }
        public string value { get; set; }
    }

    public class Cart
    {
        public Item[] items { get; set; }
    }

    /// <summary>
    /// A cart item; a set carries its parts as subItems.
    /// </summary>
    public class Item
    {
        public string symbol { get; set; }
        public Price price { get; set; }
        public decimal quantity { get; set; }
        public Item[] subItems { get; set; }
    }
}
