/*
 * Stock record that WeldaLioConnector.PrzetworzStanyJSONXML binds from a top-level JSON array.
 * Unlike StocksJSON.Result, both unit prices and both stock levels are strings, so numbers or text
 * pass through unparsed.
 */
using System;

namespace ixraLio.objekty.online.WeldaLio.StanyJSON
{
    public class Class1
    {
        public int csItemsId { get; set; }
        public string Item { get; set; }
        public string PartNo { get; set; }
        public DateTime LastChangeDate { get; set; }
        public string Unit { get; set; }
        public string CUnitPrice { get; set; }
        public string CUnitPriceADis { get; set; }
        public float Discount { get; set; }
        public string CentralStock { get; set; }
        public string NonCentralStock { get; set; }
        public float CRecyclingFee { get; set; }
    }
}
