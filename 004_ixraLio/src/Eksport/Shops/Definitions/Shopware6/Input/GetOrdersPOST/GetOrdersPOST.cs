using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Input.GetOrdersPOST
{
    public class GetOrdersPOST
    {
        public List<Filter> filter { get; set; }
        public List<Sort> sort { get; set; }
        public int limit { get; set; }
        public int page { get; set; }
    }

    public class Filter
    {
        public string Field { get; set; }
        public string Parameters { get; set; }
        public string Type { get; set; }
        public string Value { get; set; }
    }

    public class Sort
    {
        public bool NaturalSorting { get; set; }
        public string Field { get; set; }
        public string Order { get; set; }
    }
}
