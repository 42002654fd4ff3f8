/*
 * Models a paged product search response as plain data classes: Products holds paging counters and
 * the results array, and each Result carries one product with nested icon, series, unit, warranty
 * and version objects. Almost every scalar, including ids, prices, counts and timestamps, is a
 * string; only associatedProductsIds, bundledIds and versionProductsIds are int arrays. Any
 * numeric or date use therefore needs parsing by the consumer. Several class names repeat those of
 * the single-product model but live in their own namespace with different members and types, so
 * objects of one cannot be assigned to the other without conversion.
 */
using System.Reflection.Emit;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.Search
{
    /// <summary>
    /// All four paging counters are strings, so comparing or doing arithmetic with them, such as
    /// checking resultsPage against a parsed total, requires parsing each one first.
    /// </summary>
    public class Products
    {
        public string resultsNumberAll { get; set; }
        public string resultsNumberPage { get; set; }
        public string resultsPage { get; set; }
        public string resultsLimit { get; set; }
        /// <summary>
        /// Null when the key is absent, so check it before iterating.
        /// </summary>
        public Result[] results { get; set; }
    }

    /// <summary>
    /// A string-typed twin of the single-product Result. For example, productId is a string here
    /// but an int there, so moving data between them needs parsing that can fail on empty or
    /// non-numeric text.
    /// </summary>
    public class Result
    {
        public string productId { get; set; }
        public string productDisplayedCode { get; set; }
        public string productIsDeleted { get; set; }
        public string productNote { get; set; }
        public string productTaxCode { get; set; }
        public string producerId { get; set; }
        public string producerName { get; set; }
        public string categoryIdoSellId { get; set; }
        public string categoryIdoSellPath { get; set; }
        public string categoryId { get; set; }
        public string categoryName { get; set; }
        public string currencyId { get; set; }
        public string cnTaricCode { get; set; }
        public string countryOfOrigin { get; set; }
        public Productcurrenciesshop[] productCurrenciesShops { get; set; }
        public string productInBestseller { get; set; }
        /// <summary>
        /// Prices are text. decimal.Parse uses the current culture by default, so the decimal
        /// separator used when parsing affects the result.
        /// </summary>
        public string productRetailPrice { get; set; }
        /// <summary>
        /// The promo retail and wholesale prices exist in this model only; the single-product
        /// Result has no matching members.
        /// </summary>
        public string productPromoRetailPrice { get; set; }
        public string productWholesalePrice { get; set; }
        public string productPromoWholesalePrice { get; set; }
        public string productMinimalPrice { get; set; }
        public string productAutomaticCalculationPrice { get; set; }
        public string productPosPrice { get; set; }
        public string productStrikethroughRetailPrice { get; set; }
        public string productStrikethroughWholesalePrice { get; set; }
        public string productPurchasePriceNetAverage { get; set; }
        public string productPurchasePriceNetLast { get; set; }
        public string productPurchasePriceGrossAverage { get; set; }
        public string productPurchasePriceGrossLast { get; set; }
        public string productVat { get; set; }
        public string productVatFree { get; set; }
        public string productRebate { get; set; }
        public string productInNew { get; set; }
        public Producthotspotszone[] productHotspotsZones { get; set; }
        public Productprofitpoint[] productProfitPoints { get; set; }
        public string productWeight { get; set; }
        public string productInExportToPriceComparisonSites { get; set; }
        public string productInExportToAmazonMarketplace { get; set; }
        public string productEnableInPos { get; set; }
        public string productComplexNotes { get; set; }
        public string availableProfile { get; set; }
        public string availableProfileName { get; set; }
        public string productIsVisible { get; set; }
        public string productInPersistent { get; set; }
        public string productPriority { get; set; }
        public string shopsMask { get; set; }
        public Producticon productIcon { get; set; }
        public Productauctionicon productAuctionIcon { get; set; }
        public Productgroupicon productGroupIcon { get; set; }
        public Productimage[] productImages { get; set; }
        public Productseries productSeries { get; set; }
        public Productunit productUnit { get; set; }
        public string productInWrapper { get; set; }
        public string productSellByRetail { get; set; }
        public string productSellByWholesale { get; set; }
        public string sizesGroupId { get; set; }
        /// <summary>
        /// Timestamps stay as text, as in the single-product model.
        /// </summary>
        public string productAddingTime { get; set; }
        public string productModificationTime { get; set; }
        public string productPriceChangedTime { get; set; }
        public string productQuantityChangedTime { get; set; }
        public Productwarranty productWarranty { get; set; }
        public Productversion productVersion { get; set; }
        /// <summary>
        /// One of the few typed members. Each element must convert to int or deserialization fails,
        /// and the array is null when the key is absent.
        /// </summary>
        public int[] associatedProductsIds { get; set; }
        public Productadvance productAdvance { get; set; }
        public Productshop[] productShops { get; set; }
        public Productdescriptionslangdata[] productDescriptionsLangData { get; set; }
        public Productauctiondescriptionsdata[] productAuctionDescriptionsData { get; set; }
        public Productpromotion productPromotion { get; set; }
        public Productdiscount productDiscount { get; set; }
        public Productdistinguished productDistinguished { get; set; }
        public Productspecial productSpecial { get; set; }
        public Productparametersdistinction[] productParametersDistinction { get; set; }
        public Productstocksdata productStocksData { get; set; }
        public Productsizesattribute[] productSizesAttributes { get; set; }
        public Productshopsattribute[] productShopsAttributes { get; set; }
        public string delivererId { get; set; }
        public string delivererName { get; set; }
        public Productsize[] productSizes { get; set; }
        public string sizeChartId { get; set; }
        public string sizeChartName { get; set; }
        public string productImagesCount { get; set; }
        public string productAvailabilityManagementType { get; set; }
        public string productSumInBasket { get; set; }
        public Productmenu[] productMenu { get; set; }
        public string productType { get; set; }
        public Productbundleitem[] productBundleItems { get; set; }
        public string productSaveSerialNumbers { get; set; }
        public Productparameter[] productParameters { get; set; }
        public string producerCodesStandard { get; set; }
        public Priceformula priceFormula { get; set; }
        /// <summary>
        /// Like associatedProductsIds, an int array that stays null when missing.
        /// </summary>
        public int[] bundledIds { get; set; }
        public Productindividualdescriptionsdata[] productIndividualDescriptionsData { get; set; }
        public Productindividualurlsdata[] productIndividualUrlsData { get; set; }
        public Productservicesdescriptionsdata[] productServicesDescriptionsData { get; set; }
        public Dispatchsettings dispatchSettings { get; set; }
        public Standardunit standardUnit { get; set; }
        public Minquantityperorder minQuantityPerOrder { get; set; }
        public string productIsGratis { get; set; }
        public Productdimensions productDimensions { get; set; }
        /// <summary>
        /// A string here, while the single-product model types the same key as object.
        /// </summary>
        public string responsibleProducerCode { get; set; }
        public string responsiblePersonCode { get; set; }
    }

    /// <summary>
    /// A wider icon record than the single-product Producticon, adding sizes, dimensions, a hash
    /// and "Second" variants, all held as strings.
    /// </summary>
    public class Producticon
    {
        public string productIconExists { get; set; }
        public string productIconLargeUrl { get; set; }
        public string productIconLargeWidth { get; set; }
        public string productIconLargeHeight { get; set; }
        public string productIconLargeSize { get; set; }
        public string productIconSmallUrl { get; set; }
        public string productIconHash { get; set; }
        public string productIconLargeUrlSecond { get; set; }
        public string productIconLargeSizeSecond { get; set; }
    }

    /// <summary>
    /// Auction icons follow the same pattern as Producticon, with extra "Second" small-icon fields.
    /// </summary>
    public class Productauctionicon
    {
        public string productAuctionIconExists { get; set; }
        public string productAuctionIconLargeUrl { get; set; }
        public string productAuctionIconLargeWidth { get; set; }
        public string productAuctionIconLargeHeight { get; set; }
        public string productAuctionIconLargeSize { get; set; }
        public string productAuctionIconSmallUrl { get; set; }
        public string productAuctionIconHash { get; set; }
        public string productAuctionIconLargeUrlSecond { get; set; }
        public string productAuctionIconLargeSizeSecond { get; set; }
        public string productAuctionIconSmallUrlSecond { get; set; }
        public string productAuctionIconSmallSizeSecond { get; set; }
    }

    /// <summary>
    /// Group icons repeat the same large/small and "Second" layout, including small-size fields
    /// that the other two icon classes lack.
    /// </summary>
    public class Productgroupicon
    {
        public string productGroupIconExists { get; set; }
        public string productGroupIconLargeUrl { get; set; }
        public string productGroupIconLargeWidth { get; set; }
        public string productGroupIconLargeHeight { get; set; }
        public string productGroupIconLargeSize { get; set; }
        public string productGroupIconSmallUrl { get; set; }
        public string productGroupIconHash { get; set; }
        public string productGroupIconLargeUrlSecond { get; set; }
        public string productGroupIconLargeSizeSecond { get; set; }
        public string productGroupIconSmallUrlSecond { get; set; }
        public string productGroupIconSmallSize { get; set; }
        public string productGroupIconSmallSizeSecond { get; set; }
    }

    /// <summary>
    /// Series names per language are kept in an array, so picking one means matching langId.
    /// </summary>
    public class Productseries
    {
        public string seriesId { get; set; }
        public string seriesPanelName { get; set; }
        public Seriesdescriptionslangdata[] seriesDescriptionsLangData { get; set; }
    }

    public class Seriesdescriptionslangdata
    {
        public string seriesName { get; set; }
        public string langId { get; set; }
    }

    /// <summary>
    /// Same name and keys as the single-product Productunit, but every value is a string.
    /// </summary>
    public class Productunit
    {
        public string unitId { get; set; }
        public string unitName { get; set; }
        public string unitPrecision { get; set; }
    }

    public class Productwarranty
    {
        public string warrantyId { get; set; }
        public string warrantyName { get; set; }
    }

    /// <summary>
    /// versionParentId is a string while versionProductsIds holds ints, so comparing the parent
    /// with the member ids needs a conversion first.
    /// </summary>
    public class Productversion
    {
        public string versionParentId { get; set; }
        public Versionnames versionNames { get; set; }
        public Versiongroupnames versionGroupNames { get; set; }
        public Versionsettings versionSettings { get; set; }
        public int[] versionProductsIds { get; set; }
    }

    /// <summary>
    /// Adds a wrapper level, so names are reached through versionNames.versionNamesLangData and not
    /// directly from Productversion.
    /// </summary>
    public class Versionnames
    {
        public Versionnameslangdata[] versionNamesLangData { get; set; }
    }

    public class Versionnameslangdata
    {
        public string langId { get; set; }
        public string versionName { get; set; }
    }

    /// <summary>
    /// Group names use the same wrapper-plus-array layout as Versionnames, selected by langId.
    /// </summary>
    public class Versiongroupnames
    {
        public Versiongroupnameslangdata[] versionGroupNamesLangData { get; set; }
    }

    public class Versiongroupnameslangdata
    {
        public string langId { get; set; }
        public string versionGroupName { get; set; }
    }

}
