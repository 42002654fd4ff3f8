/*
 * Maps a paged product search response into plain classes for Newtonsoft.Json: Products carries
 * the paging counters and a Results array, each Result holds one product's fields, and the smaller
 * classes below hold its nested objects. Nothing here runs logic; Json.NET fills the properties
 * through the JsonProperty names and the caller reads them afterwards. Every property uses
 * NullValueHandling.Ignore, so a JSON null leaves the property at its default instead of being
 * assigned, and null properties are left out when the objects are serialized again. Non-nullable
 * numbers and bools therefore read 0 or false both when a field is absent and when it is null.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    /// <summary>
    /// Top-level page object. All four counters are int?, so a response that lacks one leaves null
    /// rather than 0, and callers can tell a missing counter from a real zero; check for null
    /// before doing page arithmetic with them.
    /// </summary>
    public class Products
    {
        /// <summary>
        /// The attribute maps the lower-case JSON key onto the PascalCase property, and the same
        /// pattern repeats for each counter below; it also fixes the key that is written when the
        /// object is serialized.
        /// </summary>
        [JsonProperty("resultsPage", NullValueHandling = NullValueHandling.Ignore)]
        public int? ResultsPage { get; set; }

        [JsonProperty("resultsLimit", NullValueHandling = NullValueHandling.Ignore)]
        public int? ResultsLimit { get; set; }

        [JsonProperty("resultsNumberPage", NullValueHandling = NullValueHandling.Ignore)]
        public int? ResultsNumberPage { get; set; }

        [JsonProperty("resultsNumberAll", NullValueHandling = NullValueHandling.Ignore)]
        public int? ResultsNumberAll { get; set; }

        /// <summary>
        /// Null, not an empty array, when the key is missing or null, so iterate only after a null
        /// check; each element is one product record.
        /// </summary>
        [JsonProperty("results", NullValueHandling = NullValueHandling.Ignore)]
        public Result[] Results { get; set; }
    }

    /// <summary>
    /// One product in the search results. Here property names equal the JSON keys, so the
    /// attributes matter for the null handling and for the names written on serialization. Numeric
    /// types are mixed: some fields are nullable and some are not, which decides whether an absent
    /// value shows up as null or as 0.
    /// </summary>
    public class Result
    {
        [JsonProperty("productIndividualDescriptionsData", NullValueHandling = NullValueHandling.Ignore)]
        public Productindividualdescriptionsdata[] productIndividualDescriptionsData { get; set; }

        [JsonProperty("productIndividualUrlsData", NullValueHandling = NullValueHandling.Ignore)]
        public Productindividualurlsdata[] productIndividualUrlsData { get; set; }

        [JsonProperty("countryOfOrigin", NullValueHandling = NullValueHandling.Ignore)]
        public string countryOfOrigin { get; set; }

        [JsonProperty("productGroupIcon", NullValueHandling = NullValueHandling.Ignore)]
        public Productgroupicon productGroupIcon { get; set; }

        [JsonProperty("standardUnit", NullValueHandling = NullValueHandling.Ignore)]
        public Standardunit standardUnit { get; set; }

        [JsonProperty("minQuantityPerOrder", NullValueHandling = NullValueHandling.Ignore)]
        public Minquantityperorder minQuantityPerOrder { get; set; }

        [JsonProperty("productDimensions", NullValueHandling = NullValueHandling.Ignore)]
        public Productdimensions productDimensions { get; set; }

        [JsonProperty("dispatchSettings", NullValueHandling = NullValueHandling.Ignore)]
        public Dispatchsettings dispatchSettings { get; set; }

        /// <summary>
        /// Declared as object, so Json.NET stores whatever token shape arrives; a consumer must
        /// check the runtime type before using it, and the same holds for responsiblePersonCode
        /// below.
        /// </summary>
        [JsonProperty("responsibleProducerCode", NullValueHandling = NullValueHandling.Ignore)]
        public object responsibleProducerCode { get; set; }

        [JsonProperty("responsiblePersonCode", NullValueHandling = NullValueHandling.Ignore)]
        public object responsiblePersonCode { get; set; }

        /// <summary>
        /// Non-nullable, so a product whose productId is missing or null deserializes with 0
        /// instead of failing; 0 may therefore mean the id was not sent.
        /// </summary>
        [JsonProperty("productId", NullValueHandling = NullValueHandling.Ignore)]
        public int productId { get; set; }

        [JsonProperty("productDescriptionsLangData", NullValueHandling = NullValueHandling.Ignore)]
        public Productdescriptionslangdata[] productDescriptionsLangData { get; set; }

        /// <summary>
        /// Flag-like values such as this one, productVatFree, productIsVisible and the other
        /// productIn fields are kept as raw strings, not bool; compare against the exact text the
        /// response sends, and expect null when the key is absent.
        /// </summary>
        [JsonProperty("productIsDeleted", NullValueHandling = NullValueHandling.Ignore)]
        public string productIsDeleted { get; set; }

        [JsonProperty("productDisplayedCode", NullValueHandling = NullValueHandling.Ignore)]
        public string productDisplayedCode { get; set; }

        [JsonProperty("productNote", NullValueHandling = NullValueHandling.Ignore)]
        public string productNote { get; set; }

        [JsonProperty("productTaxCode", NullValueHandling = NullValueHandling.Ignore)]
        public string productTaxCode { get; set; }

        [JsonProperty("cnTaricCode", NullValueHandling = NullValueHandling.Ignore)]
        public string cnTaricCode { get; set; }

        [JsonProperty("productInWrapper", NullValueHandling = NullValueHandling.Ignore)]
        public int productInWrapper { get; set; }

        /// <summary>
        /// decimal? here but float for productRetailPrice and similar fields further down; C# has
        /// no implicit conversion between float and decimal, so arithmetic that mixes the two needs
        /// an explicit cast.
        /// </summary>
        [JsonProperty("productSellByRetail", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productSellByRetail { get; set; }

        [JsonProperty("productSellByWholesale", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productSellByWholesale { get; set; }

        [JsonProperty("producerId", NullValueHandling = NullValueHandling.Ignore)]
        public int producerId { get; set; }

        [JsonProperty("producerName", NullValueHandling = NullValueHandling.Ignore)]
        public string producerName { get; set; }

        /// <summary>
        /// sizeChartId, categoryId and the other id fields below are non-nullable ints read the
        /// same way as productId, while their names arrive as separate strings; nothing here checks
        /// that an id and its name belong together.
        /// </summary>
        [JsonProperty("sizeChartId", NullValueHandling = NullValueHandling.Ignore)]
        public int sizeChartId { get; set; }

        [JsonProperty("sizeChartName", NullValueHandling = NullValueHandling.Ignore)]
        public string sizeChartName { get; set; }

        [JsonProperty("categoryId", NullValueHandling = NullValueHandling.Ignore)]
        public int categoryId { get; set; }

        [JsonProperty("categoryName", NullValueHandling = NullValueHandling.Ignore)]
        public string categoryName { get; set; }

        [JsonProperty("categoryIdoSellId", NullValueHandling = NullValueHandling.Ignore)]
        public int categoryIdoSellId { get; set; }

        [JsonProperty("categoryIdoSellPath", NullValueHandling = NullValueHandling.Ignore)]
        public string categoryIdoSellPath { get; set; }
        [JsonProperty("productIcon", NullValueHandling = NullValueHandling.Ignore)]
        public Producticon productIcon { get; set; }

        [JsonProperty("productAuctionIcon", NullValueHandling = NullValueHandling.Ignore)]
        public Productauctionicon productAuctionIcon { get; set; }

        [JsonProperty("productImages", NullValueHandling = NullValueHandling.Ignore)]
        public Productimage[] productImages { get; set; }

        [JsonProperty("sizesGroupId", NullValueHandling = NullValueHandling.Ignore)]
        public int sizesGroupId { get; set; }

        /// <summary>
        /// The four time fields stay strings and nothing here parses them, so any date comparison
        /// needs the caller to parse them in the format the response uses; null means the key was
        /// absent.
        /// </summary>
        [JsonProperty("productAddingTime", NullValueHandling = NullValueHandling.Ignore)]
        public string productAddingTime { get; set; }

        [JsonProperty("productModificationTime", NullValueHandling = NullValueHandling.Ignore)]
        public string productModificationTime { get; set; }

        [JsonProperty("productPriceChangedTime", NullValueHandling = NullValueHandling.Ignore)]
        public string productPriceChangedTime { get; set; }

        [JsonProperty("productQuantityChangedTime", NullValueHandling = NullValueHandling.Ignore)]
        public string productQuantityChangedTime { get; set; }

        [JsonProperty("currencyId", NullValueHandling = NullValueHandling.Ignore)]
        public string currencyId { get; set; }

        [JsonProperty("productCurrenciesShops", NullValueHandling = NullValueHandling.Ignore)]
        public Productcurrenciesshop[] productCurrenciesShops { get; set; }

        [JsonProperty("productInBestseller", NullValueHandling = NullValueHandling.Ignore)]
        public string productInBestseller { get; set; }

        [JsonProperty("productInNew", NullValueHandling = NullValueHandling.Ignore)]
        public string productInNew { get; set; }

        [JsonProperty("productSumInBasket", NullValueHandling = NullValueHandling.Ignore)]
        public string productSumInBasket { get; set; }

        [JsonProperty("delivererId", NullValueHandling = NullValueHandling.Ignore)]
        public int delivererId { get; set; }

        [JsonProperty("delivererName", NullValueHandling = NullValueHandling.Ignore)]
        public string delivererName { get; set; }

        /// <summary>
        /// float keeps about seven significant digits in binary, so a price such as 0.10 is stored
        /// only approximately (0.1f is 0.100000001...); convert to decimal and round before money
        /// arithmetic. An absent or null price reads 0, not null, unlike the decimal? prices
        /// nearby.
        /// </summary>
        [JsonProperty("productRetailPrice", NullValueHandling = NullValueHandling.Ignore)]
        public float productRetailPrice { get; set; }

        [JsonProperty("productWholesalePrice", NullValueHandling = NullValueHandling.Ignore)]
        public float productWholesalePrice { get; set; }

        [JsonProperty("productMinimalPrice", NullValueHandling = NullValueHandling.Ignore)]
        public float productMinimalPrice { get; set; }

        /// <summary>
        /// Nullable decimal keeps the decimal value from the JSON and stays null when missing, so
        /// check HasValue before use; the strikethrough prices and three of the purchase prices
        /// below follow the same pattern.
        /// </summary>
        [JsonProperty("productAutomaticCalculationPrice", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productAutomaticCalculationPrice { get; set; }

        [JsonProperty("productPosPrice", NullValueHandling = NullValueHandling.Ignore)]
        public float productPosPrice { get; set; }

        [JsonProperty("productStrikethroughRetailPrice", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productStrikethroughRetailPrice { get; set; }

        [JsonProperty("productStrikethroughWholesalePrice", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productStrikethroughWholesalePrice { get; set; }

        [JsonProperty("productPurchasePriceGrossLast", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productPurchasePriceGrossLast { get; set; }

        [JsonProperty("productPurchasePriceNetAverage", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productPurchasePriceNetAverage { get; set; }

        [JsonProperty("productPurchasePriceGrossAverage", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productPurchasePriceGrossAverage { get; set; }

        /// <summary>
        /// Unlike the other three purchase price fields this one is a plain float, so a missing
        /// value reads 0 rather than null.
        /// </summary>
        [JsonProperty("productPurchasePriceNetLast", NullValueHandling = NullValueHandling.Ignore)]
        public float productPurchasePriceNetLast { get; set; }

        /// <summary>
        /// Nullable, so a product with no VAT value can be told apart from one whose VAT is 0.
        /// </summary>
        [JsonProperty("productVat", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productVat { get; set; }

        [JsonProperty("productVatFree", NullValueHandling = NullValueHandling.Ignore)]
        public string productVatFree { get; set; }

        [JsonProperty("productRebate", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productRebate { get; set; }

        [JsonProperty("productHotspotsZones", NullValueHandling = NullValueHandling.Ignore)]
        public Producthotspotszone[] productHotspotsZones { get; set; }

        [JsonProperty("productProfitPoints", NullValueHandling = NullValueHandling.Ignore)]
        public Productprofitpoint[] productProfitPoints { get; set; }

        [JsonProperty("productWeight", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productWeight { get; set; }

        [JsonProperty("productInExportToPriceComparisonSites", NullValueHandling = NullValueHandling.Ignore)]
        public string productInExportToPriceComparisonSites { get; set; }

        [JsonProperty("productInExportToAmazonMarketplace", NullValueHandling = NullValueHandling.Ignore)]
        public string productInExportToAmazonMarketplace { get; set; }

        [JsonProperty("productEnableInPos", NullValueHandling = NullValueHandling.Ignore)]
        public string productEnableInPos { get; set; }

        [JsonProperty("productComplexNotes", NullValueHandling = NullValueHandling.Ignore)]
        public int productComplexNotes { get; set; }

        /// <summary>
        /// availableProfile is numeric while its name arrives separately in availableProfileName;
        /// when missing they fall back to 0 and null respectively.
        /// </summary>
        [JsonProperty("availableProfile", NullValueHandling = NullValueHandling.Ignore)]
        public int availableProfile { get; set; }

        [JsonProperty("productParameters", NullValueHandling = NullValueHandling.Ignore)]
        public Productparameter[] productParameters { get; set; }

        [JsonProperty("productAdvance", NullValueHandling = NullValueHandling.Ignore)]
        public Productadvance productAdvance { get; set; }

        [JsonProperty("productPromotion", NullValueHandling = NullValueHandling.Ignore)]
        public Productpromotion productPromotion { get; set; }

        [JsonProperty("productDiscount", NullValueHandling = NullValueHandling.Ignore)]
        public Productdiscount productDiscount { get; set; }

        [JsonProperty("productDistinguished", NullValueHandling = NullValueHandling.Ignore)]
        public Productdistinguished productDistinguished { get; set; }

        [JsonProperty("productSpecial", NullValueHandling = NullValueHandling.Ignore)]
        public Productspecial productSpecial { get; set; }

        [JsonProperty("productIsVisible", NullValueHandling = NullValueHandling.Ignore)]
        public string productIsVisible { get; set; }

        [JsonProperty("productInPersistent", NullValueHandling = NullValueHandling.Ignore)]
        public string productInPersistent { get; set; }

        [JsonProperty("productPriority", NullValueHandling = NullValueHandling.Ignore)]
        public int productPriority { get; set; }

        [JsonProperty("shopsMask", NullValueHandling = NullValueHandling.Ignore)]
        public int shopsMask { get; set; }

        [JsonProperty("productUnit", NullValueHandling = NullValueHandling.Ignore)]
        public Productunit productUnit { get; set; }

        [JsonProperty("productShops", NullValueHandling = NullValueHandling.Ignore)]
        public Productshop[] productShops { get; set; }

        [JsonProperty("productStocksData", NullValueHandling = NullValueHandling.Ignore)]
        public Productstocksdata productStocksData { get; set; }

        [JsonProperty("productShopsAttributes", NullValueHandling = NullValueHandling.Ignore)]
        public Productshopsattribute[] productShopsAttributes { get; set; }

        [JsonProperty("productSizes", NullValueHandling = NullValueHandling.Ignore)]
        public Productsize[] productSizes { get; set; }

        /// <summary>
        /// Taken from the response as sent and not computed from productImages, so the two can
        /// disagree and neither is checked against the other.
        /// </summary>
        [JsonProperty("productImagesCount", NullValueHandling = NullValueHandling.Ignore)]
        public int productImagesCount { get; set; }

        [JsonProperty("productIsGratis", NullValueHandling = NullValueHandling.Ignore)]
        public string productIsGratis { get; set; }

        [JsonProperty("productType", NullValueHandling = NullValueHandling.Ignore)]
        public string productType { get; set; }

        [JsonProperty("availableProfileName", NullValueHandling = NullValueHandling.Ignore)]
        public string availableProfileName { get; set; }

        [JsonProperty("productAvailabilityManagementType", NullValueHandling = NullValueHandling.Ignore)]
        public string productAvailabilityManagementType { get; set; }

        [JsonProperty("productSaveSerialNumbers", NullValueHandling = NullValueHandling.Ignore)]
        public string productSaveSerialNumbers { get; set; }

        [JsonProperty("productBundleItems", NullValueHandling = NullValueHandling.Ignore)]
        public Productbundleitem[] productBundleItems { get; set; }

        [JsonProperty("producerCodesStandard", NullValueHandling = NullValueHandling.Ignore)]
        public string producerCodesStandard { get; set; }

        [JsonProperty("productAuctionDescriptionsData", NullValueHandling = NullValueHandling.Ignore)]
        public Productauctiondescriptionsdata[] productAuctionDescriptionsData { get; set; }

        [JsonProperty("productParametersDistinction", NullValueHandling = NullValueHandling.Ignore)]
        public Productparametersdistinction[] productParametersDistinction { get; set; }

        [JsonProperty("productMenu", NullValueHandling = NullValueHandling.Ignore)]
        public Productmenu[] productMenu { get; set; }

        [JsonProperty("productVersion", NullValueHandling = NullValueHandling.Ignore)]
        public Productversion productVersion { get; set; }

        [JsonProperty("productSizesAttributes", NullValueHandling = NullValueHandling.Ignore)]
        public Productsizesattribute[] productSizesAttributes { get; set; }

        /// <summary>
        /// Ids arrive here as string arrays, while Productbundleitem carries bundledId as int?, so
        /// joining the two needs a conversion.
        /// </summary>
        [JsonProperty("bundledIds", NullValueHandling = NullValueHandling.Ignore)]
        public string[] bundledIds { get; set; }

        [JsonProperty("associatedProductsIds", NullValueHandling = NullValueHandling.Ignore)]
        public string[] associatedProductsIds { get; set; }

        [JsonProperty("productSeries", NullValueHandling = NullValueHandling.Ignore)]
        public Productseries productSeries { get; set; }
    }
    /// <summary>
    /// One entry of productBundleItems. Every scalar is nullable, so each missing key stays null
    /// instead of becoming 0 or false.
    /// </summary>
    public class Productbundleitem
    {
        [JsonProperty("productId", NullValueHandling = NullValueHandling.Ignore)]
        public int? productId { get; set; }

        [JsonProperty("bundledId", NullValueHandling = NullValueHandling.Ignore)]
        public int? bundledId { get; set; }

        [JsonProperty("bundleQuantity", NullValueHandling = NullValueHandling.Ignore)]
        public int? bundleQuantity { get; set; }

        [JsonProperty("isBundleShown", NullValueHandling = NullValueHandling.Ignore)]
        public bool? isBundleShown { get; set; }

        /// <summary>
        /// bundledAllSizes and bundledAvailableSizes use two separate classes with identical
        /// members, so a value of one type cannot be assigned to the other without copying the
        /// fields.
        /// </summary>
        [JsonProperty("bundledAllSizes", NullValueHandling = NullValueHandling.Ignore)]
        public Bundledallsize[] bundledAllSizes { get; set; }

        [JsonProperty("bundledAvailableSizes", NullValueHandling = NullValueHandling.Ignore)]
        public Bundledavailablesize[] bundledAvailableSizes { get; set; }
    }

    /// <summary>
    /// Same two string members as Bundledavailablesize; sizeId is text, so sizes must be matched by
    /// string comparison.
    /// </summary>
    public class Bundledallsize
    {
        [JsonProperty("sizeId", NullValueHandling = NullValueHandling.Ignore)]
        public string sizeId { get; set; }

        [JsonProperty("sizePanelName", NullValueHandling = NullValueHandling.Ignore)]
        public string sizePanelName { get; set; }
    }

    /// <summary>
    /// Kept as its own type even though its members match Bundledallsize; see the note on
    /// bundledAllSizes.
    /// </summary>
    public class Bundledavailablesize
    {
        [JsonProperty("sizeId", NullValueHandling = NullValueHandling.Ignore)]
        public string sizeId { get; set; }

        [JsonProperty("sizePanelName", NullValueHandling = NullValueHandling.Ignore)]
        public string sizePanelName { get; set; }
    }
    /// <summary>
    /// The width, height and size members are non-nullable ints that read 0 when absent, so a 0
    /// width may mean missing data; productGroupIconExists is a string and no check here ties it to
    /// whether the URL members are filled.
    /// </summary>
    public class Productgroupicon
    {
        [JsonProperty("productGroupIconExists", NullValueHandling = NullValueHandling.Ignore)]
        public string productGroupIconExists { get; set; }

        [JsonProperty("productGroupIconLargeUrl", NullValueHandling = NullValueHandling.Ignore)]
        public string productGroupIconLargeUrl { get; set; }

        [JsonProperty("productGroupIconLargeWidth", NullValueHandling = NullValueHandling.Ignore)]
        public int productGroupIconLargeWidth { get; set; }

        [JsonProperty("productGroupIconLargeHeight", NullValueHandling = NullValueHandling.Ignore)]
        public int productGroupIconLargeHeight { get; set; }

        [JsonProperty("productGroupIconLargeSize", NullValueHandling = NullValueHandling.Ignore)]
        public int productGroupIconLargeSize { get; set; }

        [JsonProperty("productGroupIconSmallUrl", NullValueHandling = NullValueHandling.Ignore)]
        public string productGroupIconSmallUrl { get; set; }

        [JsonProperty("productGroupIconHash", NullValueHandling = NullValueHandling.Ignore)]
        public string productGroupIconHash { get; set; }

        [JsonProperty("productGroupIconLargeUrlSecond", NullValueHandling = NullValueHandling.Ignore)]
        public string productGroupIconLargeUrlSecond { get; set; }

        [JsonProperty("productGroupIconLargeSizeSecond", NullValueHandling = NullValueHandling.Ignore)]
        public int productGroupIconLargeSizeSecond { get; set; }

        [JsonProperty("productGroupIconSmallUrlSecond", NullValueHandling = NullValueHandling.Ignore)]
        public string productGroupIconSmallUrlSecond { get; set; }

        [JsonProperty("productGroupIconSmallSize", NullValueHandling = NullValueHandling.Ignore)]
        public int productGroupIconSmallSize { get; set; }

        [JsonProperty("productGroupIconSmallSizeSecond", NullValueHandling = NullValueHandling.Ignore)]
        public int productGroupIconSmallSizeSecond { get; set; }
    }
    /// <summary>
    /// standardUnitValue is float and converterUnitValue is int, both non-nullable, so absent
    /// values read 0. A caller that divides by converterUnitValue must guard against 0, which is
    /// also what a missing value gives: integer division then throws, and float division yields
    /// infinity.
    /// </summary>
    public class Standardunit
    {
        [JsonProperty("standardUnitValue", NullValueHandling = NullValueHandling.Ignore)]
        public float standardUnitValue { get; set; }

        [JsonProperty("contextValue", NullValueHandling = NullValueHandling.Ignore)]
        public string contextValue { get; set; }

        [JsonProperty("converterUnitValue", NullValueHandling = NullValueHandling.Ignore)]
        public int converterUnitValue { get; set; }
    }
    /// <summary>
    /// Both minimums are float?, so null means none was sent, and fractional quantities such as 0.5
    /// are representable.
    /// </summary>
    public class Minquantityperorder
    {
        [JsonProperty("minQuantityPerOrderRetail", NullValueHandling = NullValueHandling.Ignore)]
        public float? minQuantityPerOrderRetail { get; set; }

        [JsonProperty("minQuantityPerOrderWholesale", NullValueHandling = NullValueHandling.Ignore)]
        public float? minQuantityPerOrderWholesale { get; set; }
    }
    /// <summary>
    /// Height, width and length are ints while productOverallWeight is float; all four default to 0
    /// when absent, so a volume computed from them is 0 for a product with any missing dimension.
    /// Example: height 10, width 20, length missing gives 10 * 20 * 0 = 0.
    /// </summary>
    public class Productdimensions
    {
        [JsonProperty("productHeight", NullValueHandling = NullValueHandling.Ignore)]
        public int productHeight { get; set; }

        [JsonProperty("productWidth", NullValueHandling = NullValueHandling.Ignore)]
        public int productWidth { get; set; }

        [JsonProperty("productLength", NullValueHandling = NullValueHandling.Ignore)]
        public int productLength { get; set; }

        [JsonProperty("productOverallWeight", NullValueHandling = NullValueHandling.Ignore)]
        public float productOverallWeight { get; set; }
    }
    /// <summary>
    /// The three nested setting objects are null when their keys are missing, while enabled is a
    /// non-nullable bool that reads false in that case, so false does not prove the response
    /// actually said false.
    /// </summary>
    public class Dispatchsettings
    {
        [JsonProperty("enabled", NullValueHandling = NullValueHandling.Ignore)]
        public bool enabled { get; set; }

        [JsonProperty("shippingSettings", NullValueHandling = NullValueHandling.Ignore)]
        public Shippingsettings shippingSettings { get; set; }

        [JsonProperty("freeShippingSettings", NullValueHandling = NullValueHandling.Ignore)]
        public Freeshippingsettings freeShippingSettings { get; set; }

        [JsonProperty("returnProductSettings", NullValueHandling = NullValueHandling.Ignore)]
        public Returnproductsettings returnProductSettings { get; set; }
    }
}
