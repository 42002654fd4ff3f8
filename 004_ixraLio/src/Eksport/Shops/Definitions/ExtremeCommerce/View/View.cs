using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ExtremeCommerce.View
{
    /// <summary>
    /// One page of the shop's views (sales channels) from "views"; the client pages through
    /// elements.
    /// </summary>
    public class Views
    {
        public List<Element> elements { get; set; }
    }

    /// <summary>
    /// One view; its symbol addresses the view's orders (view/{symbol}/orders).
    /// </summary>
    public class Element
    {
        public string symbol { get; set; }
    }
}
