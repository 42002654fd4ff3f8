/*
 * Product record that Json.NET binds from each entry of the product response's result array. It
 * nests group paths, linked items, classification data and photos. GetProducts gathers these
 * records across pages, drops the ones whose CUnitPrice is zero and writes the rest back out as
 * JSON.
 */
using Newtonsoft.Json;
using System;

namespace ixraLio.objekty.online.WeldaLio.ProductsJSON
{
    public class Result
    {
        public string Item { get; set; }
        public string PartNo { get; set; }
        public string EAN { get; set; }
        public string ItemDesc { get; set; }
        /// <summary>
        /// A date string that Json.NET cannot turn into DateTime, or a null here, makes
        /// deserialization throw; GetProducts catches that and returns false.
        /// </summary>
        public DateTime LastChangeDate { get; set; }
        public string Unit { get; set; }
        public float Weight { get; set; }
        public float VatRate { get; set; }
        public float CUnitPrice { get; set; }
        public float CUnitPriceADis { get; set; }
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
