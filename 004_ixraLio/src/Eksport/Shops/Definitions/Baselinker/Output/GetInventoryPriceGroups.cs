/*
 * Holds the price group list read from a BaseLinker answer, beside the members inherited from
 * Status. Each group has its id, name, description, currency and a flag marking the default group.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    /// <summary>
    /// Answer of the BaseLinker "getInventoryPriceGroups" method: the catalogue's price groups.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class GetInventoryPriceGroups : Status
    {
        public List<Price_Groups> price_groups { get; set; }

        [System.Reflection.Obfuscation]
        public class Price_Groups
        {
            public int price_group_id { get; set; }
            public string name { get; set; }
            public string description { get; set; }
            public string currency { get; set; }
            public bool is_default { get; set; }
        }
    }
}
