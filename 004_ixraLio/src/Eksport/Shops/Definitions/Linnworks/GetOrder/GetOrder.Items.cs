/*
 * Models one line of an order, with nested types for purchase-order details, extra options, bin
 * locations and packaging boxes. Deserialization fills Item from a JSON object and fills its array
 * members from nested JSON arrays. Nothing here validates or computes anything. Most numeric and
 * flag members are nullable, so an absent or null JSON value stays null instead of becoming zero
 * or false.
 */
using ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory;
using Newtonsoft.Json;
using System;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.GetOrder
{
    [System.Reflection.Obfuscation]
    public class Taxinfo
    {
        public string TaxNumber { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Fulfillment
    {
        public string FulfillmentState { get; set; }
        public string PurchaseOrderState { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Item
    {
        /// <summary>
        /// ItemId, RowId, OrderId and StockItemId are strings, so no Guid parsing happens and each
        /// value is kept exactly as received.
        /// </summary>
        public string ItemId { get; set; }
        public string ItemNumber { get; set; }
        public string SKU { get; set; }
        public string ItemSource { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Quantity and Market are the only non-nullable numbers on Item. A missing key leaves 0,
        /// while a JSON null for either makes Newtonsoft's default settings fail with a conversion
        /// error instead of storing a value.
        /// </summary>
        public int Quantity { get; set; }
        public string CategoryName { get; set; }
        public int? CompositeAvailablity { get; set; }
        public bool? StockLevelsSpecified { get; set; }
        public int? OnOrder { get; set; }
        public Onpurchaseorder OnPurchaseOrder { get; set; }
        public int? InOrderBook { get; set; }
        public int? Level { get; set; }
        public int? MinimumLevel { get; set; }
        public int? AvailableStock { get; set; }
        public decimal? PricePerUnit { get; set; }
        public decimal? UnitCost { get; set; }
        public decimal? DespatchStockUnitCost { get; set; }
        public decimal? Discount { get; set; }
        public decimal? Tax { get; set; }
        public decimal? TaxRate { get; set; }
        public decimal? Cost { get; set; }
        public decimal? CostIncTax { get; set; }
        /// <summary>
        /// Sub-item elements declare no members, so only how many sub-items there were survives
        /// deserialization.
        /// </summary>
        public Compositesubitem[] CompositeSubItems { get; set; }
        public bool? IsService { get; set; }
        public decimal? SalesTax { get; set; }
        public bool? TaxCostInclusive { get; set; }
        public bool? PartShipped { get; set; }
        public decimal? Weight { get; set; }
        public string BarcodeNumber { get; set; }
        public int Market { get; set; }
        public string ChannelSKU { get; set; }
        public string ChannelTitle { get; set; }
        public decimal? DiscountValue { get; set; }
        public bool? HasImage { get; set; }
        public string ImageId { get; set; }
        public Additionalinfo[] AdditionalInfo { get; set; }
        public int? StockLevelIndicator { get; set; }
        public decimal? ShippingCost { get; set; }
        public int? PartShippedQty { get; set; }
        public string ItemName { get; set; }
        public bool? BatchNumberScanRequired { get; set; }
        public bool? SerialNumberScanRequired { get; set; }
        /// <summary>
        /// BinRack holds a single location as text, while BinRacks lists per-location quantities
        /// with optional batch ids. The two are filled independently from their own JSON keys.
        /// </summary>
        public string BinRack { get; set; }
        public Binrack[] BinRacks { get; set; }
        public int? InventoryTrackingType { get; set; }
        /// <summary>
        /// The lower-case first letter still binds to its JSON key, because Newtonsoft matches
        /// member names without regard to case when reading.
        /// </summary>
        public bool? isBatchedStockItem { get; set; }
        public bool? IsWarehouseManaged { get; set; }
        public bool? IsUnlinked { get; set; }
        public int? StockItemIntId { get; set; }
        public Box[] Boxes { get; set; }
        public string RowId { get; set; }
        public string OrderId { get; set; }
        public string StockItemId { get; set; }
    }

    /// <summary>
    /// Purchase, supplier and location ids are strings here. The two dates are nullable, so a
    /// missing delivery date reads as null rather than DateTime.MinValue.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Onpurchaseorder
    {
        public string pkPurchaseItemId { get; set; }
        public string Rowid { get; set; }
        public string pkPurchaseId { get; set; }
        public string ExternalInvoiceNumber { get; set; }
        public string fkSupplierId { get; set; }
        public DateTime? DateOfDelivery { get; set; }
        public DateTime? QuotedDeliveryDate { get; set; }
        public string SupplierName { get; set; }
        public string fkLocationId { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Compositesubitem
    {
    }

    [System.Reflection.Obfuscation]
    public class Additionalinfo
    {
        public string pkOptionId { get; set; }
        public string Property { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// Differs from the Binrack in the Response.Status namespace: here Quantity is nullable, and
    /// batch ids are carried as well.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Binrack
    {
        public int? Quantity { get; set; }
        public string BinRack { get; set; }
        public string Location { get; set; }
        public int? BatchId { get; set; }
        public int? OrderItemBatchId { get; set; }
    }

    /// <summary>
    /// Dimensions, weight and ValuePercentage are nullable decimals kept exactly as sent; no unit
    /// conversion or range check is applied.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Box
    {
        public int? BoxId { get; set; }
        public int? StockItemIntId { get; set; }
        public string BoxName { get; set; }
        public decimal? Width { get; set; }
        public decimal? Height { get; set; }
        public decimal? Length { get; set; }
        public decimal? Weight { get; set; }
        public decimal? ValuePercentage { get; set; }
        public string Barcode { get; set; }
        public string PackagingTypeId { get; set; }
        public bool? LogicalDelete { get; set; }
    }

}
