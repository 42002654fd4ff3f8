/*
 * Product record that WeldaLioConnector.PrzetworzJSONXML binds from a top-level JSON array. It
 * mirrors ProductsJSON.Result, but Weight is a string and both unit prices are decimal.
 */
using Newtonsoft.Json;
using System;

namespace ixraLio.objekty.online.WeldaLio.ProduktyJSON
{
    public class Class1
    {
        public string Item { get; set; }
        public string PartNo { get; set; }
        public string EAN { get; set; }
        public string ItemDesc { get; set; }
        public DateTime LastChangeDate { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// As a string, Weight accepts a JSON number or text without numeric parsing.
        /// </summary>
        public string Weight { get; set; }
        public float VatRate { get; set; }
        /// <summary>
        /// Decimal keeps prices such as 0.1 exact, where a float would round them in binary.
        /// </summary>
        public decimal CUnitPrice { get; set; }
        public decimal CUnitPriceADis { get; set; }
        public float Discount { get; set; }
        public string CentralStock { get; set; }
        public string NonCentralStock { get; set; }
        public string DeliveryTime { get; set; }
        public int IsOversize { get; set; }
        public int IsReturnAvailable { get; set; }
        public string Producer { get; set; }
        public string ProducerShort { get; set; }
        public Itemsgroup[] ItemsGroups { get; set; }
        public Linkeditems LinkedItems { get; set; }
        public ETIM ETIM { get; set; }
        public Csphoto[] csPhotos { get; set; }
        public string B2BPortalItemDesc { get; set; }
        public string Series { get; set; }
        public float CRecyclingFee { get; set; }
    }

    /// <summary>
    /// Declares no properties, so under default settings Json.NET ignores any members of an
    /// incoming LinkedItems object.
    /// </summary>
    public class Linkeditems
    {
        public Linkeditems()
        {

        }
    }
}
