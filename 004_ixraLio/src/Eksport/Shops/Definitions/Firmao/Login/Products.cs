/*
 * Describes a paged product listing. Products wraps an array of Datum records with sort settings
 * and a totalSize count. Each Datum nests its creator, its permissions, a purchase price group and
 * a sale price group, and per-warehouse stock. These shapes match the ones in the Products
 * namespace with two exceptions: here classificationNumber, codeCN and description are strings,
 * and producer is left as object.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Firmao.Login
{
    [System.Reflection.Obfuscation]
    public class Products
    {
        /// <summary>
        /// Array of Datum records; it stays null when the key is absent, so check it before
        /// iterating.
        /// </summary>
        public Datum[] data { get; set; }
        public string dir { get; set; }
        public string sort { get; set; }
        /// <summary>
        /// subSort and subSortDir are typed object, so any JSON value, null included, is accepted
        /// without a conversion error.
        /// </summary>
        public object subSort { get; set; }
        public object subSortDir { get; set; }
        /// <summary>
        /// Plain int, so a JSON null cannot convert into it and fails deserialization, while a
        /// missing key leaves 0.
        /// </summary>
        public int totalSize { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Datum
    {
        /// <summary>
        /// Members typed object, such as this one, take any JSON value untyped; only the strongly
        /// typed members can be used without casting.
        /// </summary>
        public object additionalIntegrationField { get; set; }
        public object additionalPriceGroups { get; set; }
        public int attachmentsCount { get; set; }
        public string classificationNumber { get; set; }
        public string codeCN { get; set; }
        public Createdby createdBy { get; set; }
        /// <summary>
        /// creationDate and lastUpdateDate are non-nullable DateTime, so a null in the reply fails
        /// conversion and a missing key leaves DateTime.MinValue.
        /// </summary>
        public DateTime creationDate { get; set; }
        public object currentQuantityMultiplier { get; set; }
        /// <summary>
        /// Stock is typed unevenly: currentStoreState is float, so a fractional quantity such as
        /// 2.5 is kept, while reservedStoreState and warningStoreState are int.
        /// </summary>
        public float currentStoreState { get; set; }
        public object customFields { get; set; }
        public object customsCode { get; set; }
        public string description { get; set; }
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
        /// producer is left as object here, whereas the Products namespace types it as Createdby
        /// with an id and a label.
        /// </summary>
        public object producer { get; set; }
        public object producerContact { get; set; }
        /// <summary>
        /// product, saleable and isGroup are non-nullable bool and read as false when the key is
        /// missing.
        /// </summary>
        public bool product { get; set; }
        public string productCode { get; set; }
        public object productNesting { get; set; }
        /// <summary>
        /// The two price groups differ: Purchasepricegroup keeps margin and profitMargin as object,
        /// while Salepricegroupa reads them as float.
        /// </summary>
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
        /// Per-warehouse stock; each entry pairs a Warehouse id and name with its own
        /// currentStoreState, separate from the product-level currentStoreState above.
        /// </summary>
        public Warehousestate[] warehouseStates { get; set; }
        public int warningStoreState { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Createdby
    {
        public int id { get; set; }
        public string label { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Permissions
    {
        /// <summary>
        /// Each permission list is a plain string array; the values are not parsed into flags.
        /// </summary>
        public string[] product { get; set; }
        public string[] storeentry { get; set; }
        public string[] transactionentrygroup { get; set; }
        public string[] warehousestate { get; set; }
    }

    [System.Reflection.Obfuscation]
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

    [System.Reflection.Obfuscation]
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

    [System.Reflection.Obfuscation]
    public class Warehousestate
    {
        public float currentStoreState { get; set; }
        public bool overrunState { get; set; }
        public Warehouse warehouse { get; set; }
        /// <summary>
        /// warningStoreState is object here but int on Datum, so a per-warehouse value may be null
        /// or any JSON type.
        /// </summary>
        public object warningStoreState { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Warehouse
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
