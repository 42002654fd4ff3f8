using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.Tag
{
    /// <summary>
    /// Answer of orders/{id}/tag/: the tags set on the order.
    /// </summary>
    public class GetTags
    {
        public List<Tag> list { get; set; }
    }

    public class Tag
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
