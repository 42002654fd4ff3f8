/*
 * Defines the product search reply and two flat product shapes. Search wraps Datum records with
 * nested price groups, permissions and warehouse stock. These are shaped like the Login namespace
 * types, except that producer is typed as Createdby. ProductFast and Product use Newtonsoft
 * JsonProperty attributes to map members to flat keys containing a dot, such as
 * salePriceGroupA.grossPrice. Several of their members skip nulls, so only the fields that were
 * set get written.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Firmao.Products
{
    public class Search
    {
        public Datum[] data { get; set; }
        public string dir { get; set; }
        public string sort { get; set; }
        public object subSort { get; set; }
        public object subSortDir { get; set; }
        public int totalSize { get; set; }
    }

    public class Datum
    {
        public object additionalIntegrationField { get; set; }
        public object additionalPriceGroups { get; set; }
        public int attachmentsCount { get; set; }
        /// <summary>
        /// classificationNumber, codeCN and description are object here, while the Login namespace
        /// types them as string, so any JSON value is accepted.
        /// </summary>
        public object classificationNumber { get; set; }
        public object codeCN { get; set; }
        public Createdby createdBy { get; set; }
        public DateTime creationDate { get; set; }
        public object currentQuantityMultiplier { get; set; }
        public float currentStoreState { get; set; }
        public object customFields { get; set; }
        public object customsCode { get; set; }
        public object description { get; set; }
        public object endSellingDate { get; set; }
        public bool fromParent { get; set; }
        public float grossPriceInStore { get; set; }
        public int id { get; set; }
        public object integrationId { get; set; }
        public object integrationType { get; set; }
        public bool isGroup { get; set; }
        public DateTime lastUpdateDate { get; set; }
        public string name { get; set; }
        public object nestingGroupSeparator { get; set; }
        public float netPriceInStore { get; set; }
        public bool overrunState { get; set; }
        public object parent { get; set; }
        public Permissions permissions { get; set; }
        /// <summary>
        /// producer reuses Createdby, so it reads as an id and label pair; Product.producer below
        /// is a plain int? instead.
        /// </summary>
        public Createdby producer { get; set; }
        public object producerContact { get; set; }
        public bool product { get; set; }
        public string productCode { get; set; }
        public object productNesting { get; set; }
        public Purchasepricegroup purchasePriceGroup { get; set; }
        public int reservedStoreState { get; set; }
        public float saleGrossPriceInStore { get; set; }
        public float saleNetPriceInStore { get; set; }
        public Salepricegroupa salePriceGroupA { get; set; }
        public bool saleable { get; set; }
        public object startSellingDate { get; set; }
        public int subProductsCount { get; set; }
        public object summedNetPriceForReport { get; set; }
        public object[] tags { get; set; }
        public object type { get; set; }
        /// <summary>
        /// Each Warehousestate pairs a Warehouse with its own stock values for that warehouse.
        /// </summary>
        public Warehousestate[] warehouseStates { get; set; }
        public int warningStoreState { get; set; }
    }

    public class Createdby
    {
        public int id { get; set; }
        public string label { get; set; }
    }

    public class Permissions
    {
        public string[] product { get; set; }
        public string[] storeentry { get; set; }
        public string[] transactionentrygroup { get; set; }
        public string[] warehousestate { get; set; }
    }

    public class Purchasepricegroup
    {
        public string currency { get; set; }
        public float grossPrice { get; set; }
        public object margin { get; set; }
        public float netPrice { get; set; }
        public object profitMargin { get; set; }
        public string unit { get; set; }
        public float vat { get; set; }
        public float vatNotNull { get; set; }
    }

    public class Salepricegroupa
    {
        public string currency { get; set; }
        public float grossPrice { get; set; }
        public float margin { get; set; }
        public float netPrice { get; set; }
        public float profitMargin { get; set; }
        public string unit { get; set; }
        public float vat { get; set; }
        public float vatNotNull { get; set; }
    }

    public class Warehousestate
    {
        public float currentStoreState { get; set; }
        public bool overrunState { get; set; }
        public Warehouse warehouse { get; set; }
        public object warningStoreState { get; set; }
    }

    public class Warehouse
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Small shape holding only sale prices and stock. Every member is nullable and skipped when
    /// null, so setting only SalesGrossPrice = 12.5m writes {"salePriceGroupA.grossPrice":12.5} and
    /// nothing else.
    /// </summary>
    public class ProductFast
    {
        /// <summary>
        /// The dotted name is written as one literal key; Newtonsoft does not turn it into a nested
        /// salePriceGroupA object.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("salePriceGroupA.grossPrice", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? SalesGrossPrice { get; set; }

        [Newtonsoft.Json.JsonProperty("salePriceGroupA.netPrice", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? SalesNetPrice { get; set; }

        /// <summary>
        /// int?, so only whole stock quantities can be written, even though Datum reads
        /// currentStoreState as float.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? currentStoreState { get; set; }
    }

    /// <summary>
    /// Full flat product shape. Unlike ProductFast, most members have no NullValueHandling, so with
    /// default serializer settings a null price or string is written as JSON null rather than left
    /// out.
    /// </summary>
    public class Product
    {
        /// <summary>
        /// Skipped when null, so a Product whose id is unset produces no id key at all.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? id { get; set; }





        /// <summary>
        /// The Purchase* members map to literal purchasePriceGroup.* keys and use decimal, whereas
        /// Purchasepricegroup reads the same values as float or object.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("purchasePriceGroup.margin")]
        public decimal? PurchaseMargin { get; set; }

        /// <summary>
        /// PurchaseVat and SalesVat are non-nullable int, so they are always written, as 0 if never
        /// set, and hold whole numbers only.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("purchasePriceGroup.vat")]
        public int PurchaseVat { get; set; }

        [Newtonsoft.Json.JsonProperty("purchasePriceGroup.grossPrice")]
        public decimal? PurchaseGrossPrice { get; set; }

        [Newtonsoft.Json.JsonProperty("purchasePriceGroup.unit")]
        public string PurchaseUnit { get; set; }

        [Newtonsoft.Json.JsonProperty("purchasePriceGroup.netPrice")]
        public decimal? PurchaseNetPrice { get; set; }

        [Newtonsoft.Json.JsonProperty("purchasePriceGroup.currency")]
        public string PurchaseCurrency { get; set; }



        /// <summary>
        /// The Sales* members mirror the Purchase* set under literal salePriceGroupA.* keys, with
        /// the same nullable decimal prices and int vat.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("salePriceGroupA.margin")]
        public decimal? SalesMargin { get; set; }

        [Newtonsoft.Json.JsonProperty("salePriceGroupA.vat")]
        public int SalesVat { get; set; }

        [Newtonsoft.Json.JsonProperty("salePriceGroupA.grossPrice")]
        public decimal? SalesGrossPrice { get; set; }

        [Newtonsoft.Json.JsonProperty("salePriceGroupA.unit")]
        public string SalesUnit { get; set; }

        [Newtonsoft.Json.JsonProperty("salePriceGroupA.netPrice")]
        public decimal? SalesNetPrice { get; set; }

        [Newtonsoft.Json.JsonProperty("salePriceGroupA.currency")]
        public string SalesCurrency { get; set; }


        /// <summary>
        /// tags passes through untyped as object[]; product, saleable and isGroup are plain bool,
        /// always written, and false when unset.
        /// </summary>
        public object[] tags { get; set; }
        public bool product { get; set; }
        public bool saleable { get; set; }
        public bool isGroup { get; set; } 
        public string name { get; set; }
        public string productCode { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? currentStoreState { get; set; }
        /// <summary>
        /// producer is an int? that is skipped when null, so leaving it unset omits the key; on the
        /// reading side, Datum gives producer as a Createdby object instead.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? producer { get; set; }
        public string description { get; set; }

        /// <summary>
        /// Maps to the literal key customFields.custom1, which is again one flat key rather than a
        /// nested customFields object.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("customFields.custom1")]
        public string WariantNazwa { get; set; }
    }





}
