using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.GetItem
{
    /// <summary>
    /// One page of Stock/GetStockItems: the stock items and the paging figures.
    /// </summary>
    public class Items
    {
        public List<Datum> Data { get; set; }
        public int PageNumber { get; set; }
        public int EntriesPerPage { get; set; }
        public int TotalEntries { get; set; }
        public int TotalPages { get; set; }
    }
}
