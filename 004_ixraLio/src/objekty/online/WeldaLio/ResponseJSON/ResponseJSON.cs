/*
 * Plain classes that mirror a JSON product response. Rootobject holds Class1 entries, each with a
 * status code and an array of Result products, and each Result nests group paths, ETIM data and
 * photo links. No attributes rename anything, so each property name is the JSON key it binds to,
 * and numbers are held as float or int.
 */
using System;

namespace ixraLio.objekty.online.WeldaLio.ResponseJSON
{
    public class Rootobject
    {
        public Class1[] Property1 { get; set; }
    }

    public class Class1
    {
        public int status { get; set; }
        /// <summary>
        /// result holds the products of one entry; if the key is missing, the array stays null.
        /// </summary>
        public Result[] result { get; set; }
    }

    public class Result
    {
        public string Item { get; set; }
        public string PartNo { get; set; }
        public string EAN { get; set; }
        public string ItemDesc { get; set; }
        public DateTime LastChangeDate { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// float keeps about seven significant digits, so a value such as 1234.5678 comes back as
        /// the nearest float, not exactly.
        /// </summary>
        public float Weight { get; set; }
        public float VatRate { get; set; }
        public float CUnitPrice { get; set; }
        public float CUnitPriceADis { get; set; }
        public float Discount { get; set; }
        public float CentralStock { get; set; }
        public float NonCentralStock { get; set; }
        public string DeliveryTime { get; set; }
        public int IsOversize { get; set; }
        public int IsReturnAvailable { get; set; }
        public string Producer { get; set; }
        public Itemsgroup[] ItemsGroups { get; set; }
        public Linkeditems LinkedItems { get; set; }
        public ETIM ETIM { get; set; }
        public Csphoto[] csPhotos { get; set; }
        public string B2BPortalItemDesc { get; set; }
        public string Series { get; set; }
        public float CRecyclingFee { get; set; }
    }

    /// <summary>
    /// Has no members, so any content inside LinkedItems is dropped; the property only shows
    /// whether an object was there.
    /// </summary>
    public class Linkeditems
    {
    }

    public class ETIM
    {
        public Etimheaderdata ETIMHeaderData { get; set; }
        public Etimfeature[] ETIMFeatures { get; set; }
    }

    public class Etimheaderdata
    {
        /// <summary>
        /// ETIMversion is the only int among the ETIM header values; the group and class codes and
        /// their descriptions stay text.
        /// </summary>
        public int ETIMversion { get; set; }
        public string ETIMGroup { get; set; }
        public string ETIMGroupTranslatedDesc { get; set; }
        public string ETIMClass { get; set; }
        public string ETIMClassTranslatedDesc { get; set; }
    }

    public class Etimfeature
    {
        public string ETIMFeature { get; set; }
        public string ETIMFeatureTranslatedDesc { get; set; }
        public string ETIMValue { get; set; }
        public string Value { get; set; }
        public string Unit { get; set; }
    }

    public class Itemsgroup
    {
        public string ItemsGroupPath { get; set; }
    }

    public class Csphoto
    {
        /// <summary>
        /// Each photo carries three URLs as plain strings; none of them is checked or fetched here.
        /// </summary>
        public string url { get; set; }
        public string urlMed { get; set; }
        public string urlSmall { get; set; }
    }
}
