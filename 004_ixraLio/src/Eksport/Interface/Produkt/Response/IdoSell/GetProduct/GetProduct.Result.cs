/*
 * Describes the object graph that Newtonsoft.Json fills from a single-product response. Result is
 * the root, and each other class here is reachable from it through a property or a nested array,
 * for example productStocksData → productStocksQuantities → productSizesData →
 * productSizeReservations. The types hold only data, with no methods or shared state, so correct
 * mapping depends on property names and CLR types matching the incoming JSON. Unlike the search
 * model, numeric fields are typed as int or decimal?, so a value that cannot convert to the
 * declared type makes deserialization throw. Prices and measurements use decimal? with
 * NullValueHandling.Ignore, which skips JSON nulls on read and leaves null properties out when the
 * object is written back.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.GetProduct
{
    /// <summary>
    /// Properties carry no JsonProperty names, so each property is filled from the JSON key with
    /// its own name, matched case-insensitively by Newtonsoft by default. Renaming a property
    /// changes which key fills it; renaming a class does not change the mapping.
    /// </summary>
    public class Result
    {
        /// <summary>
        /// Like every array property here, this stays null rather than empty when the key is
        /// absent, so it needs a null check before iteration.
        /// </summary>
        public Productauctiondescriptionsdata[] productAuctionDescriptionsData { get; set; }
        public Priceformula priceFormula { get; set; }
        public string countryOfOrigin { get; set; }
        public Productgroupicon productGroupIcon { get; set; }
        public Standardunit standardUnit { get; set; }
        public Minquantityperorder minQuantityPerOrder { get; set; }
        public Productdimensions productDimensions { get; set; }
        public Dispatchsettings dispatchSettings { get; set; }
        /// <summary>
        /// Typed as object, so Newtonsoft stores whatever value arrives: a primitive for scalars,
        /// or a JToken such as JObject or JArray for structured content. Consumers must check the
        /// runtime type before using it.
        /// </summary>
        public object responsibleProducerCode { get; set; }
        public object responsiblePersonCode { get; set; }
        /// <summary>
        /// A missing key leaves 0. A JSON null or non-numeric text here makes deserialization
        /// throw, because plain int members without NullValueHandling.Ignore cannot take null.
        /// </summary>
        public int productId { get; set; }
        public Productdescriptionslangdata[] productDescriptionsLangData { get; set; }
        /// <summary>
        /// Flags such as this one are kept as the raw text received, with no bool conversion, so
        /// checks must compare against the exact text the response uses.
        /// </summary>
        public string productIsDeleted { get; set; }
        public string productDisplayedCode { get; set; }
        public string productNote { get; set; }
        public string productTaxCode { get; set; }
        public string cnTaricCode { get; set; }
        public int productInWrapper { get; set; }
        public int productSellByRetail { get; set; }
        public int productSellByWholesale { get; set; }
        public int producerId { get; set; }
        public string producerName { get; set; }
        public int sizeChartId { get; set; }
        public string sizeChartName { get; set; }
        public int categoryId { get; set; }
        public string categoryName { get; set; }
        public int categoryIdoSellId { get; set; }
        public string categoryIdoSellPath { get; set; }
        public Producticon productIcon { get; set; }
        public Productauctionicon productAuctionIcon { get; set; }
        /// <summary>
        /// Each image entry is untyped; JSON objects in this array become JObject instances that
        /// callers must read by key.
        /// </summary>
        public object[] productImages { get; set; }
        public int sizesGroupId { get; set; }
        /// <summary>
        /// Timestamps are kept as text rather than DateTime, so any ordering or arithmetic on them
        /// needs the consumer to parse them first.
        /// </summary>
        public string productAddingTime { get; set; }
        public string productModificationTime { get; set; }
        public string productPriceChangedTime { get; set; }
        public string productQuantityChangedTime { get; set; }
        public string currencyId { get; set; }
        public Productcurrenciesshop[] productCurrenciesShops { get; set; }
        public string productInBestseller { get; set; }
        public string productInNew { get; set; }
        public string productSumInBasket { get; set; }
        public int delivererId { get; set; }
        public object delivererName { get; set; }
        /// <summary>
        /// With Ignore, a JSON null is skipped on read and the property keeps its default of null,
        /// so reading ends up the same. On write, a null price is omitted: a null
        /// productRetailPrice produces no productRetailPrice key at all instead of
        /// "productRetailPrice": null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productRetailPrice { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productWholesalePrice { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productMinimalPrice { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productAutomaticCalculationPrice { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productPosPrice { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productStrikethroughRetailPrice { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productStrikethroughWholesalePrice { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productPurchasePriceGrossLast { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productPurchasePriceNetAverage { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productPurchasePriceGrossAverage { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productPurchasePriceNetLast { get; set; }
        /// <summary>
        /// On a non-nullable int the attribute matters on read. A JSON null for productVat is
        /// skipped and the value stays 0 instead of failing conversion. On write an int is never
        /// null, so it is always emitted.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int productVat { get; set; }
        public string productVatFree { get; set; }
        public int productRebate { get; set; }
        public Producthotspotszone[] productHotspotsZones { get; set; }
        public Productprofitpoint[] productProfitPoints { get; set; }
        public int productWeight { get; set; }
        public string productInExportToPriceComparisonSites { get; set; }
        public string productInExportToAmazonMarketplace { get; set; }
        public string productEnableInPos { get; set; }
        public int productComplexNotes { get; set; }
        public int availableProfile { get; set; }
        public object[] productParameters { get; set; }
        public Productadvance productAdvance { get; set; }
        public Productpromotion productPromotion { get; set; }
        public Productdiscount productDiscount { get; set; }
        public Productdistinguished productDistinguished { get; set; }
        public Productspecial productSpecial { get; set; }
        public string productIsVisible { get; set; }
        public string productInPersistent { get; set; }
        public int productPriority { get; set; }
        public int shopsMask { get; set; }
        public Productunit productUnit { get; set; }
        public Productshop[] productShops { get; set; }
        /// <summary>
        /// Holds per-stock quantities, per-size dispositions and per-stock size locations; see
        /// Productstocksdata for how they relate.
        /// </summary>
        public Productstocksdata productStocksData { get; set; }
        public Productsizesattribute[] productSizesAttributes { get; set; }
        public Productshopsattribute[] productShopsAttributes { get; set; }
        public Productsize[] productSizes { get; set; }
        public int productImagesCount { get; set; }
        public string productIsGratis { get; set; }
        public string productType { get; set; }
        public string availableProfileName { get; set; }
        public string productAvailabilityManagementType { get; set; }
        public string productSaveSerialNumbers { get; set; }
        public object[] productBundleItems { get; set; }
        public string producerCodesStandard { get; set; }
    }

    /// <summary>
    /// Both formula members are plain strings; nothing in this model parses or evaluates them.
    /// </summary>
    public class Priceformula
    {
        public int priceFormulaId { get; set; }
        public string priceFormulaParameters { get; set; }
        public string priceFormulaFunction { get; set; }
    }

    public class Productgroupicon
    {
        public string productGroupIconExists { get; set; }
    }

    /// <summary>
    /// All three members are nullable with Ignore, so a unit block whose values are all null
    /// serializes as an empty object {}.
    /// </summary>
    public class Standardunit
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? standardUnitValue { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string contextValue { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal?  converterUnitValue { get; set; }
    }

    /// <summary>
    /// Plain ints, so an absent key and an explicit 0 both read as 0 and cannot be told apart.
    /// </summary>
    public class Minquantityperorder
    {
        public int minQuantityPerOrderRetail { get; set; }
        public int minQuantityPerOrderWholesale { get; set; }
    }

    /// <summary>
    /// Nullable dimensions keep "not supplied" (null) distinct from a real 0, unlike the int
    /// productWeight on Result.
    /// </summary>
    public class Productdimensions
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productHeight { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productWidth { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productLength { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productOverallWeight { get; set; }

    }

    /// <summary>
    /// Bound to a JSON boolean; an absent key reads as false.
    /// </summary>
    public class Dispatchsettings
    {
        public bool enabled { get; set; }
    }

    /// <summary>
    /// URLs are held as strings, not Uri, so no format check happens on read.
    /// </summary>
    public class Producticon
    {
        public string productIconExists { get; set; }
        public string productIconSmallUrl { get; set; }
        public string productIconLargeUrl { get; set; }
    }

    public class Productauctionicon
    {
        public string productAuctionIconExists { get; set; }
    }

    /// <summary>
    /// The percent is an int that defaults to 0, while the price is nullable and can stay null.
    /// </summary>
    public class Productadvance
    {
        public int productAdvancePercent { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productAdvancePrice { get; set; }
    }

    /// <summary>
    /// Productpromotion, Productdiscount, Productdistinguished and Productspecial have the same
    /// single member but are separate types. Each is bound to its own Result property, so changing
    /// one type's shape affects only that key.
    /// </summary>
    public class Productpromotion
    {
        public string promoteItemEnabled { get; set; }
    }

    public class Productdiscount
    {
        public string promoteItemEnabled { get; set; }
    }

    public class Productdistinguished
    {
        public string promoteItemEnabled { get; set; }
    }

    public class Productspecial
    {
        public string promoteItemEnabled { get; set; }
    }

    /// <summary>
    /// Here unitId and unitPrecision are ints; the search model's Productunit with the same name
    /// holds them as strings.
    /// </summary>
    public class Productunit
    {
        public string unitName { get; set; }
        public int unitId { get; set; }
        public int unitPrecision { get; set; }
    }

    /// <summary>
    /// Groups stock data three ways: productStocksQuantities per stockId and then per size,
    /// productSizesDispositions per size for sales and auctions, and productSizesStocksLocations
    /// per stockId and then per size. The entries are linked only by matching stockId and sizeId
    /// values, not by object references.
    /// </summary>
    public class Productstocksdata
    {
        /// <summary>
        /// Untyped, so delivery entries arrive as JToken instances.
        /// </summary>
        public object[] productSizesDeliveries { get; set; }
        public Productstocksquantity[] productStocksQuantities { get; set; }
        public Productsizesdispositions productSizesDispositions { get; set; }
        public Productsizesstockslocation[] productSizesStocksLocations { get; set; }
    }

    public class Productsizesdispositions
    {
        public Productsizesdispositionsinsale[] productSizesDispositionsInSales { get; set; }
        public Productsizesdispositionsinauction[] productSizesDispositionsInAuctions { get; set; }
    }

    /// <summary>
    /// The three stock quantities are independent fields; nothing here derives
    /// productSizeQuantityAllStocks from the other two or checks that they agree.
    /// </summary>
    public class Productsizesdispositionsinsale
    {
        public string sizeId { get; set; }
        public string sizePanelName { get; set; }
        public string productSizeCodeExternal { get; set; }
        /// <summary>
        /// These decimals are nullable without Ignore, so a JSON null still reads as null, but on
        /// write null values are emitted as explicit nulls.
        /// </summary>
        public decimal? productSizeQuantityOutsideStock { get; set; }
        public decimal? productSizeQuantityOwnStock { get; set; }
        public decimal? productSizeQuantityAllStocks { get; set; }
    }

    public class Productsizesdispositionsinauction
    {
        public string sizeId { get; set; }
        public string sizePanelName { get; set; }
        public string productSizeCodeExternal { get; set; }
        public decimal? productSizeQuantity { get; set; }
    }

    /// <summary>
    /// Each entry holds one stockId and the per-size quantities in that stock.
    /// </summary>
    public class Productstocksquantity
    {
        public int stockId { get; set; }
        public Productsizesdata[] productSizesData { get; set; }
    }

    public class Productsizesdata
    {
        /// <summary>
        /// sizeId is a string key shared across the stock, disposition, location and size-attribute
        /// arrays; joining them uses ordinal string equality on it.
        /// </summary>
        public string sizeId { get; set; }
        public string sizePanelName { get; set; }
        public string productSizeCodeExternal { get; set; }
        public decimal? productSizeQuantity { get; set; }
        public Productsizereservations productSizeReservations { get; set; }
    }

    /// <summary>
    /// Six separate nullable reservation amounts; nothing here sums them or subtracts them from
    /// productSizeQuantity.
    /// </summary>
    public class Productsizereservations
    {
        public decimal? productSizeReservationAdhoc { get; set; }
        public decimal? productSizeReservationAuction { get; set; }
        public decimal? productSizeReservationClient { get; set; }
        public decimal? productSizeReservationOrder { get; set; }
        public decimal? productSizeReservationRetail { get; set; }
        public decimal? productSizeReservationWholesale { get; set; }
    }

    /// <summary>
    /// Per-stock list of where each size is placed, keyed by stockId and then by sizeId.
    /// </summary>
    public class Productsizesstockslocation
    {
        public int stockId { get; set; }
        public Productsizeslocation[] productSizesLocation { get; set; }
    }

    public class Productsizeslocation
    {
        /// <summary>
        /// A location appears both as a numeric stockLocationId and as a textual
        /// stockLocationTextId; the two are kept side by side without any check that they agree.
        /// </summary>
        public string sizeId { get; set; }
        public int stockLocationId { get; set; }
        public string stockLocationTextId { get; set; }
    }

    /// <summary>
    /// One entry per auction site, identified by productAuctionSiteId.
    /// </summary>
    public class Productauctiondescriptionsdata
    {
        public int productAuctionId { get; set; }
        public int productAuctionSiteId { get; set; }
        public string productAuctionName { get; set; }
        public string productAuctionAdditionalName { get; set; }
        public string productAuctionDescription { get; set; }
    }

    /// <summary>
    /// One entry per langId. Picking a language means searching the array for a matching langId,
    /// since no dictionary is built.
    /// </summary>
    public class Productdescriptionslangdata
    {
        public string langId { get; set; }
        public string productName { get; set; }
        public string productAuctionName { get; set; }
        public string productPriceComparisonSitesName { get; set; }
        public string productDescription { get; set; }
        public string productLongDescription { get; set; }
        public string productAuctionLongDescription { get; set; }
        public string productMetaTitle { get; set; }
        public string productMetaKeywords { get; set; }
    }

    /// <summary>
    /// Pairs a shopId with a currencyId. The same shopId key appears in Productshop,
    /// Producthotspotszone, Productprofitpoint and Productshopsattribute.
    /// </summary>
    public class Productcurrenciesshop
    {
        public int shopId { get; set; }
        public string currencyId { get; set; }
    }

    /// <summary>
    /// Promotion states here are real bools per shop, while the Result-level promoteItemEnabled
    /// members are strings.
    /// </summary>
    public class Producthotspotszone
    {
        public bool productHotspotIsEnabled { get; set; }
        public int shopId { get; set; }
        public bool productIsPromotion { get; set; }
        public bool productIsDiscount { get; set; }
        public bool productIsDistinguished { get; set; }
        public bool productIsSpecial { get; set; }
    }

    /// <summary>
    /// Profit-point costs and awards are nullable per shop and are omitted on write when null.
    /// </summary>
    public class Productprofitpoint
    {
        public bool productProfitPointsAreEnabled { get; set; }
        public int shopId { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productProfitPointsCostRetail { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productProfitPointsCostWholesale { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productProfitPointsAwardRetail { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productProfitPointsAwardWholesale { get; set; }
    }

    public class Productshop
    {
        public int shopId { get; set; }
    }

    /// <summary>
    /// Both weights are ints per sizeId, so absent values read as 0.
    /// </summary>
    public class Productsizesattribute
    {
        public int productSizeWeightWithoutPackaging { get; set; }
        public string sizeId { get; set; }
        public string sizePanelName { get; set; }
        public string productSizeCodeExternal { get; set; }
        public string productInPersistent { get; set; }
        public int productSizeWeight { get; set; }
    }

    /// <summary>
    /// Holds per-shop prices that share names with the product-level prices on Result but are
    /// separate values. Nothing in this model reconciles the two sets.
    /// </summary>
    public class Productshopsattribute
    {
        public string currencyId { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productMarginRetailFromAvaragePrices { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productMarginWholesaleFromAvaragePrices { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productMinimalPrice { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productRetailPrice { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productWholesalePrice { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productAutomaticCalculationPrice { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productSuggestedPrice { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productStrikethroughRetailPrice { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productStrikethroughWholesalePrice { get; set; }
        public int shopId { get; set; }
        /// <summary>
        /// The prices configuration is kept as an unparsed string.
        /// </summary>
        public string productPricesConfig { get; set; }
        /// <summary>
        /// The site list and the per-site price list are separate arrays linked only by
        /// priceComparisonSiteId.
        /// </summary>
        public Productshoppricecomparisonsite[] productShopPriceComparisonSites { get; set; }
        public Productshoppricecomparisonsitesprice[] productShopPriceComparisonSitesPrices { get; set; }
    }

    public class Productshoppricecomparisonsite
    {
        public bool active { get; set; }
        public string priceComparisonSiteName { get; set; }
        public int priceComparisonSiteId { get; set; }
    }

    public class Productshoppricecomparisonsitesprice
    {
        public int priceComparisonSiteId { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productPriceComparisonSitePercentDiff { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productPriceComparisonSitePrice { get; set; }
    }

    /// <summary>
    /// Lists the sizes of the product by sizeId, the same key used in the stock and attribute
    /// arrays.
    /// </summary>
    public class Productsize
    {
        public string sizeId { get; set; }
        public string sizePanelName { get; set; }
    }
}
