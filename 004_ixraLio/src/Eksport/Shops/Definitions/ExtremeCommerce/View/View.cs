using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ExtremeCommerce.View
{
    /// <summary>
    /// One page of "views" (the shop's sales views); DoCollectionRequest reads "elements".
    /// </summary>
    public class Views
    {
        public List<Element> elements { get; set; }
    }

    public class Element
    {
        public string symbol { get; set; }
    }
}
