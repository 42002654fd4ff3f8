using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ExtremeCommerce.Category
{
    /// <summary>
    /// One page of categories as Extreme-Commerce answers "view/default/categories";
    /// ExtremeCommerce.DoCollectionRequest reads the "elements" list of each page.
    /// </summary>
    [System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class Categories
    {
        public List<Element> elements { get; set; }
    }

    /// <summary>
    /// A category: its symbol, the symbol of its parent ("root" at the top) and its names by
    /// language.
    /// </summary>
    [System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class Element
    {
        public string symbol { get; set; }

        public string parentSymbol { get; set; }

        public Property1[] properties { get; set; }
    }

    /// <summary>
    /// A text of the category in one language.
    /// </summary>
    [System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class Property1
    {
        public string lang { get; set; }

        public string symbol { get; set; }

        public string value { get; set; }
    }
}
