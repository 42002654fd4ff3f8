using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ExtremeCommerce.Product.Response
{
    /// <summary>
    /// One page of items as Extreme-Commerce answers "view/default/items";
    /// ExtremeCommerce.DoCollectionRequest reads the "elements" list of each page.
    /// </summary>
    [System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class Products
    {
        public List<Element> elements { get; set; }
    }

    /// <summary>
    /// An item as the shop returns it: symbol, category symbol, texts by language and price.
    /// </summary>
    [System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class Element
    {
        public string symbol { get; set; }

        public string categorySymbol { get; set; }

        public Property1[] properties { get; set; }

        public Price price { get; set; }
    }

    /// <summary>
    /// A text of the item ("_name" and the others) in one language.
    /// </summary>
    [System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class Property1
    {
        public string lang { get; set; }

        public string symbol { get; set; }

        public string value { get; set; }
    }

    /// <summary>
    /// Gross amount with its currency and tax rate written as text ("23%").
    /// </summary>
    [System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class Price
    {
        public string currency { get; set; }

        public decimal amount { get; set; }

        public string taxRate { get; set; }

        public bool taxed { get; set; }
    }

    /// <summary>
    /// The message the shop answers a refused write with.
    /// </summary>
    [System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class Msg
    {
        public int code { get; set; }

        public string message { get; set; }
    }
}
