/*
 * Models a stock item for both sending and receiving. Each property starts as null and is marked
 * NullValueHandling.Ignore, so a new instance serializes only the fields a caller sets, which
 * allows partial updates. isBatchedStockType is the exception: it is a plain bool that defaults to
 * false, so the ignore setting never applies to it.
 */
using Newtonsoft.Json;
using System;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory
{
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class StockItem
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ItemDescription { get; set; } = null;

        /// <summary>
        /// Quantity, InOrder, Due, MinimumLevel and Available are int?, so a value of zero is still
        /// written and only null is dropped.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Quantity { get; set; } = null;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? InOrder { get; set; } = null;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Due { get; set; } = null;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? MinimumLevel { get; set; } = null;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Available { get; set; } = null;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsCompositeParent { get; set; } = null;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ItemNumber { get; set; } = null;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ItemTitle { get; set; } = null;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string BarcodeNumber { get; set; } = null;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string MetaData { get; set; } = null;

        /// <summary>
        /// A bool can never be null, so this field is written on every serialization. Setting it to
        /// false looks the same as leaving it unset.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool isBatchedStockType { get; set; } = false;

        /// <summary>
        /// Prices use decimal? to keep amounts exact. For example, 9.99 round-trips as 9.99.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? PurchasePrice { get; set; } = null;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? RetailPrice { get; set; } = null;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? TaxRate { get; set; } = null;

        /// <summary>
        /// Id fields are Guid?, so an id that is not set is left out of the body.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Guid? PostalServiceId { get; set; } = null;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string PostalServiceName { get; set; } = null;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Guid? CategoryId { get; set; } = null;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string CategoryName { get; set; } = null;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Guid? PackageGroupId { get; set; } = null;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string PackageGroupName { get; set; } = null;

        /// <summary>
        /// Each dimension and the weight is dropped on its own when null. Setting only Weight, for
        /// example, sends Weight alone.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? Height { get; set; } = null;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? Width { get; set; } = null;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? Depth { get; set; } = null;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? Weight { get; set; } = null;

        /// <summary>
        /// When set, Json.NET writes CreationDate in its default ISO 8601 date format.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? CreationDate { get; set; } = null;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? InventoryTrackingType { get; set; } = null;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? BatchNumberScanRequired { get; set; } = null;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? SerialNumberScanRequired { get; set; } = null;

        /// <summary>
        /// Both ids are optional here, so an instance can be built without either one.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Guid? StockItemId { get; set; } = null;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? StockItemIntId { get; set; } = null;
    }
}
