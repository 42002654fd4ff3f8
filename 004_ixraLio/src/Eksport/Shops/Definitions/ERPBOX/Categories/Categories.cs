using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.Categories
{
    public class Category
    {
        public List<ParentIds> parentIds { get; set; }
        public int id { get; set; }
        public string name { get; set; }
    }

    public class ParentIds
    {
    }
}
