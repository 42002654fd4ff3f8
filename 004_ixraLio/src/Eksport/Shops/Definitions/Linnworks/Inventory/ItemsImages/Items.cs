/*
 * Models full stock item data and the request for it. GetStockItemsFullByIdsRequest lists stock
 * item Guids and a set of DataRequirements strings, and GetStockItemsFullByIds wraps a request as
 * one string. Items receives an array of Stockitemsfullextended. Their Images arrays hold typed
 * Image entries, while the other nested collections are untyped object arrays.
 */
using System;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory.ItemsImages
{
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class Items
    {
        public Stockitemsfullextended[] StockItemsFullExtended { get; set; }
    }

    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class Stockitemsfullextended
    {
        /// <summary>
        /// These collections are object[], so their elements arrive untyped and must be cast or
        /// parsed again before fields can be read.
        /// </summary>
        public object[] ItemChannelDescriptions { get; set; }
        public object[] ItemExtendedProperties { get; set; }
        public object[] ItemChannelTitles { get; set; }
        public object[] ItemChannelPrices { get; set; }
        public object[] Suppliers { get; set; }
        public object[] StockLevels { get; set; }
        public Image[] Images { get; set; }
        public string ItemNumber { get; set; }
        public string ItemTitle { get; set; }
        public string BarcodeNumber { get; set; }
        public string MetaData { get; set; }
        public bool isBatchedStockType { get; set; }
        /// <summary>
        /// Prices and dimensions here are float, unlike the decimal used by StockItem in this
        /// namespace, so a value such as 0.1 is held only approximately.
        /// </summary>
        public float PurchasePrice { get; set; }
        public float RetailPrice { get; set; }
        public float TaxRate { get; set; }
        public string PostalServiceId { get; set; }
        public string PostalServiceName { get; set; }
        public string CategoryId { get; set; }
        public string CategoryName { get; set; }
        public string PackageGroupId { get; set; }
        public string PackageGroupName { get; set; }
        public float Height { get; set; }
        public float Width { get; set; }
        public float Depth { get; set; }
        public float Weight { get; set; }
        /// <summary>
        /// CreationDate and the numeric fields are not nullable. A missing value therefore reads as
        /// the type's default, such as 0, false or DateTime.MinValue.
        /// </summary>
        public DateTime CreationDate { get; set; }
        public bool IsCompositeParent { get; set; }
        public int InventoryTrackingType { get; set; }
        public bool BatchNumberScanRequired { get; set; }
        public bool SerialNumberScanRequired { get; set; }
        /// <summary>
        /// StockItemId is a string here, while the request types in this namespace use Guid, so it
        /// must be converted before being passed back.
        /// </summary>
        public string StockItemId { get; set; }
        public int StockItemIntId { get; set; }
    }

    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class Image
    {
        public string Source { get; set; }
        public string FullSource { get; set; }
        public string CheckSumValue { get; set; }
        public string pkRowId { get; set; }
        public bool IsMain { get; set; }
        public int SortOrder { get; set; }
        public string StockItemId { get; set; }
        public int StockItemIntId { get; set; }
    }

    public class GetStockItemsFullByIdsRequest
    {
        public System.Collections.Generic.List<System.Guid> StockItemIds { get; set; }

        public System.Collections.Generic.List<string> DataRequirements { get; set; }
    }

    public class GetStockItemsFullByIds
    {
        public string request { get; set; }
    }
}
