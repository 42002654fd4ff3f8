/*
 * Item shapes read from the shop: an error message with its numeric code, a page of items, and
 * each item with category, producer, price and language-tagged properties.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ExtremeCommerce.Product.Response
{
    /// <summary>
    /// Error answer of an item update.
    /// </summary>
    public class Msg
    {
        public int code { get; set; }
        public string message { get; set; }
    }

    /// <summary>
    /// One page of view/default/items; DoCollectionRequest reads "elements".
    /// </summary>
    public class Products
    {
        public List<Element> elements { get; set; }
    }

    public class Element
    {
        public string symbol { get; set; }
        /// <summary>
        /// Category and producer are referenced by symbol strings, not by numeric ids.
        /// </summary>
        public string categorySymbol { get; set; }
        public string producerSymbol { get; set; }
        public Price price { get; set; }
        public Property1[] properties { get; set; }
    }

    public class Price
    {
        public string currency { get; set; }
        public decimal amount { get; set; }
        public string taxRate { get; set; }
        /// <summary>
        /// taxed is nullable, so an answer without it leaves null; read it as three-state rather
        /// than as false.
        /// </summary>
        public bool? taxed { get; set; }
    }

    public class Property1
    {
        public string lang { get; set; }
        public string symbol { get; set; }
        public string value { get; set; }
    }
}
