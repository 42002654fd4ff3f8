/*
 * Stock record bound from each entry of the stock response's result array. Prices, discount, stock
 * levels and recycling fee are floats, and GetStocks drops any record whose CUnitPrice is exactly
 * zero.
 */
using System;

namespace ixraLio.objekty.online.WeldaLio.StocksJSON
{
    public class Result
    {
        public int csItemsId { get; set; }
        public string Item { get; set; }
        public string PartNo { get; set; }
        public DateTime LastChangeDate { get; set; }
        public string Unit { get; set; }
        public float CUnitPrice { get; set; }
        public float CUnitPriceADis { get; set; }
        public float Discount { get; set; }
        public float CentralStock { get; set; }
        public float NonCentralStock { get; set; }
        public float CRecyclingFee { get; set; }
    }
}
