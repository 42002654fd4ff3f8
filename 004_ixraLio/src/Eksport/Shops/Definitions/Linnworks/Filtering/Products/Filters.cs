/*
 * Holds the paging and search options for a product query. No member has attributes, so each one,
 * including a null keyWord or locationId, goes through the serializer's default handling.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Filtering.Products
{
    [System.Reflection.Obfuscation]
    public class Filters
    {
        public string keyWord { get; set; }
        public Guid? locationId { get; set; }
        public int entriesPerPage { get; set; }
        public int pageNumber { get; set; }
        public bool excludeComposites { get; set; }
        public bool excludeVariations { get; set; }
        public bool excludeBatches { get; set; }
    }
}
