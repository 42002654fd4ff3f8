using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.Tag
{
    /// <summary>
    /// Answer of "orders/{id}/tag/": the tags set on an order.
    /// </summary>
    public class GetTags
    {
        public List<TagItem> list { get; set; }
    }

    public class TagItem
    {
        public int id { get; set; }
    }
}
