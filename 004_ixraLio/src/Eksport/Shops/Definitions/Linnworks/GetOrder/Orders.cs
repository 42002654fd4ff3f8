using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.GetOrder
{
    /// <summary>
    /// One page of Orders/GetOpenOrders: the open orders and the paging figures.
    /// </summary>
    public class Orders
    {
        public List<Datum> Data { get; set; }
        public int PageNumber { get; set; }
        public int EntriesPerPage { get; set; }
        public int TotalEntries { get; set; }
        public int TotalPages { get; set; }
    }
}
