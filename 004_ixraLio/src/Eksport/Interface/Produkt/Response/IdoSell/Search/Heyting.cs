/*
 * Declares the nested record types for a product entry: images, per-language descriptions,
 * per-shop prices with size, auction and comparison-site breakdowns, menus, bundles and
 * parameters. Every type is a bag of public auto-properties with no behavior, so anything left
 * unassigned stays null, false or zero. Parent-child links are arrays, such as
 * Productshopsattribute to Productshopsizesattribute and Productauction to Productauctionssize, so
 * walking the tree means null-checking each array first. Most prices, ids, dimensions and dates
 * are strings, so callers parse them with whatever culture and format they choose. Property names
 * are lower camel case, so renaming one changes any name-based mapping.
 */
namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.Search
{
    /// <summary>
    /// Three string values, none parsed or checked here, so an empty or malformed value passes
    /// through unchanged.
    /// </summary>
    public class Standardunit
    {
        public string contextValue { get; set; }
        public string standardUnitValue { get; set; }
        public string converterUnitValue { get; set; }
    }

    /// <summary>
    /// Retail and wholesale minimums are strings, so a caller comparing one against an order
    /// quantity must parse it first; an unassigned minimum is null, not zero.
    /// </summary>
    public class Minquantityperorder
    {
        public string minQuantityPerOrderRetail { get; set; }
        public string minQuantityPerOrderWholesale { get; set; }
    }

    /// <summary>
    /// All four measurements are strings with no unit attached, so any arithmetic such as a volume
    /// needs each one parsed, and a null in any of them leaves that result for the caller to
    /// decide.
    /// </summary>
    public class Productdimensions
    {
        public string productWidth { get; set; }
        public string productHeight { get; set; }
        public string productLength { get; set; }
        public string productOverallWeight { get; set; }
    }

    /// <summary>
    /// Pairs a shop id with a currency id; matching this against other shop-scoped records such as
    /// Productshopsattribute means comparing shopId strings exactly.
    /// </summary>
    public class Productcurrenciesshop
    {
        public string shopId { get; set; }
        public string currencyId { get; set; }
    }

    /// <summary>
    /// The five flags default to false when unassigned, so a missing value reads the same as an
    /// explicit false; shopId scopes the flags to one shop.
    /// </summary>
    public class Producthotspotszone
    {
        public bool productHotspotIsEnabled { get; set; }
        public string shopId { get; set; }
        public bool productIsPromotion { get; set; }
        public bool productIsDiscount { get; set; }
        public bool productIsDistinguished { get; set; }
        public bool productIsSpecial { get; set; }
    }

    /// <summary>
    /// The enable flag is a bool while the four cost and award values are strings, so a disabled
    /// entry can still carry populated values and readers decide whether to honour them.
    /// </summary>
    public class Productprofitpoint
    {
        public bool productProfitPointsAreEnabled { get; set; }
        public string shopId { get; set; }
        public string productProfitPointsCostRetail { get; set; }
        public string productProfitPointsCostWholesale { get; set; }
        public string productProfitPointsAwardRetail { get; set; }
        public string productProfitPointsAwardWholesale { get; set; }
    }

    /// <summary>
    /// Holds several size variants of one image plus its metadata; width, height, size, date and
    /// priority are all strings, so ordering by priority needs a numeric parse, since string order
    /// puts "10" before "9".
    /// </summary>
    public class Productimage
    {
        public string productImageLargeUrl { get; set; }
        public string productImageLargeUrlSecond { get; set; }
        public string productImageMediumUrlSecond { get; set; }
        public string productImageSmallUrlSecond { get; set; }
        public string productImageMediumUrl { get; set; }
        public string productImageSmallUrl { get; set; }
        public string productImageId { get; set; }
        public string productImageWidth { get; set; }
        public string productImageHeight { get; set; }
        public string productImageSize { get; set; }
        public string productImageDate { get; set; }
        public string productImagePriority { get; set; }
        public string productImageHash { get; set; }
    }

    /// <summary>
    /// shopsMask is kept as an opaque string beside shopId; nothing here interprets it.
    /// </summary>
    public class Productshop
    {
        public string shopsMask { get; set; }
        public string shopId { get; set; }
    }

    /// <summary>
    /// There is one instance per language, keyed by langId: a product named in two languages
    /// carries two of these, and picking one means matching langId.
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
        public string productMetaDescription { get; set; }
        public string productMetaKeywords { get; set; }
    }

    /// <summary>
    /// Identifies an auction by id and site id, both strings, and carries its display texts.
    /// </summary>
    public class Productauctiondescriptionsdata
    {
        public string productAuctionId { get; set; }
        public string productAuctionSiteId { get; set; }
        public string productAuctionName { get; set; }
        public string productAuctionAdditionalName { get; set; }
        public string productAuctionDescription { get; set; }
    }

    /// <summary>
    /// Pairs a parameter with one chosen value, each given by id and by name.
    /// </summary>
    public class Productparametersdistinction
    {
        public string parameterId { get; set; }
        public string parameterName { get; set; }
        public string parameterValueId { get; set; }
        public string parameterValueName { get; set; }
    }

    /// <summary>
    /// A per-size record whose prices are all strings, unlike Productshopsizesattribute where most
    /// prices are nullable decimals, so code copying between the two must convert each field.
    /// </summary>
    public class Productsizesattribute
    {
        public string sizeId { get; set; }
        public string sizePanelName { get; set; }
        public string productSizeCodeExternal { get; set; }
        public string productSizeCodeProducer { get; set; }
        public string productSizeCodeDeliverer { get; set; }
        public string productInPersistent { get; set; }
        /// <summary>
        /// This is null when no observer list was assigned; a foreach over null throws, while an
        /// empty array simply yields nothing.
        /// </summary>
        public Productobservedbyclient[] productObservedByClients { get; set; }
        public string productRetailPrice { get; set; }
        public string productPromoRetailPrice { get; set; }
        public string productWholesalePrice { get; set; }
        public string productPromoWholesalePrice { get; set; }
        public string productMinimalPrice { get; set; }
        public string productAutomaticCalculationPrice { get; set; }
        public string productPosPrice { get; set; }
        public string productStrikethroughRetailPrice { get; set; }
        public string productStrikethroughWholesalePrice { get; set; }
        public string productSizeWeight { get; set; }
        public string productSizeWeightWithoutPackaging { get; set; }
    }

    public class Productobservedbyclient
    {
        public string productSizeObservedClientLogin { get; set; }
        public string shopId { get; set; }
        public string productSizeObservedDate { get; set; }
    }

    /// <summary>
    /// This is the per-shop price node: shop-level prices sit directly on it, while per-size,
    /// per-auction and per-comparison-site data hang off its arrays. Its prices are strings,
    /// whereas the per-size children in productShopSizesAttributes use nullable decimals.
    /// </summary>
    public class Productshopsattribute
    {
        public string shopId { get; set; }
        public Productshopsizesattribute[] productShopSizesAttributes { get; set; }
        public Productshoppricecomparisonsitesprice[] productShopPriceComparisonSitesPrices { get; set; }
        public string productRetailPrice { get; set; }
        public string productPromoRetailPrice { get; set; }
        public string productWholesalePrice { get; set; }
        public string productPromoWholesalePrice { get; set; }
        public string productMinimalPrice { get; set; }
        public string productAutomaticCalculationPrice { get; set; }
        public string productPricesConfig { get; set; }
        public string currencyId { get; set; }
        public string productSuggestedPrice { get; set; }
        public string productStrikethroughRetailPrice { get; set; }
        public string productStrikethroughWholesalePrice { get; set; }
        public string productConfigPricesDefaultShop { get; set; }
        public string productMarginRetailFromAvaragePrices { get; set; }
        public string productMarginWholesaleFromAvaragePrices { get; set; }
        public Productpricesconfigautomatondetail[] productPricesConfigAutomatonDetails { get; set; }
        public Productauctionsprice[] productAuctionsPrices { get; set; }
        public Productauction[] productAuctions { get; set; }
        public Productshoppricecomparisonsite[] productShopPriceComparisonSites { get; set; }

    }

    /// <summary>
    /// Most prices are decimal?, so an unset price stays null rather than becoming 0; summing with
    /// ?? 0 would count a missing price as zero, so check HasValue where that distinction matters.
    /// </summary>
    public class Productshopsizesattribute
    {
        public string sizeId { get; set; }
        public string sizePanelName { get; set; }
        public string productSizeCodeExternal { get; set; }
        public decimal? productRetailPrice { get; set; }
        public string productPromoRetailPrice { get; set; }
        public decimal? productWholesalePrice { get; set; }
        public decimal? productPromoWholesalePrice { get; set; }
        public decimal? productMinimalPrice { get; set; }
        public decimal? productAutomaticCalculationPrice { get; set; }
        public decimal? productSuggestedPrice { get; set; }
        public decimal? productStrikethroughRetailPrice { get; set; }
        public decimal? productStrikethroughWholesalePrice { get; set; }
    }

    /// <summary>
    /// For one comparison site, holds a price and a percent difference, both as strings.
    /// </summary>
    public class Productshoppricecomparisonsitesprice
    {
        public string priceComparisonSiteId { get; set; }
        public string productPriceComparisonSitePercentDiff { get; set; }
        public string productPriceComparisonSitePrice { get; set; }
    }

    /// <summary>
    /// Has the same fourteen string fields as Auctionpricesconfigautomatondetail and
    /// Auctionpricesconfigautomatondetail1, but it is a separate type, so no one of them can be
    /// assigned to another without copying each property.
    /// </summary>
    public class Productpricesconfigautomatondetail
    {
        public string priceAutomatonPriceName { get; set; }
        public string priceAutomatonPriceSettings { get; set; }
        public string priceAutomatonPriceType { get; set; }
        public string priceAutomatonPriceValue { get; set; }
        public string priceAutomatonPriceCurrencyId { get; set; }
        public string priceAutomatonPriceShop { get; set; }
        public string priceAutomatonMarginCurrencyValue { get; set; }
        public string priceAutomatonMarginCurrencyId { get; set; }
        public string priceAutomatonMarginPercentValue { get; set; }
        public string priceAutomatonPricePercentMinimalValue { get; set; }
        public string priceAutomatonPricePercentMinimalCurrencyId { get; set; }
        public string priceAutomatonPriceMinimalValue { get; set; }
        public string priceAutomatonPriceMinimalCurrencyId { get; set; }
        public string priceAutomatonDecimalRoundValue { get; set; }
    }

    /// <summary>
    /// Each row is keyed by auctionId, auctionSiteId and sizeId together, which locate its buy-now,
    /// minimal and start prices.
    /// </summary>
    public class Productauctionsprice
    {
        public string auctionId { get; set; }
        public string auctionSiteId { get; set; }
        public string sizeId { get; set; }
        public string auctionBuyNowPrice { get; set; }
        public string auctionMinimalPrice { get; set; }
        public string auctionStartPrice { get; set; }
    }

    /// <summary>
    /// Auction-level automaton details sit in auctionPricesConfigAutomatonDetails, while per-size
    /// entries sit in productAuctionsSizes, each with its own detail array.
    /// </summary>
    public class Productauction
    {
        public string auctionId { get; set; }
        public string auctionSiteId { get; set; }
        public string auctionPricesConfig { get; set; }
        public Auctionpricesconfigautomatondetail[] auctionPricesConfigAutomatonDetails { get; set; }
        public Productauctionssize[] productAuctionsSizes { get; set; }
    }

    public class Auctionpricesconfigautomatondetail
    {
        public string priceAutomatonPriceName { get; set; }
        public string priceAutomatonPriceSettings { get; set; }
        public string priceAutomatonPriceType { get; set; }
        public string priceAutomatonPriceValue { get; set; }
        public string priceAutomatonPriceCurrencyId { get; set; }
        public string priceAutomatonPriceShop { get; set; }
        public string priceAutomatonMarginCurrencyValue { get; set; }
        public string priceAutomatonMarginCurrencyId { get; set; }
        public string priceAutomatonMarginPercentValue { get; set; }
        public string priceAutomatonPricePercentMinimalValue { get; set; }
        public string priceAutomatonPricePercentMinimalCurrencyId { get; set; }
        public string priceAutomatonPriceMinimalValue { get; set; }
        public string priceAutomatonPriceMinimalCurrencyId { get; set; }
        public string priceAutomatonDecimalRoundValue { get; set; }
    }

    /// <summary>
    /// Its detail array uses Auctionpricesconfigautomatondetail1, a type distinct from the parent's
    /// Auctionpricesconfigautomatondetail even though the fields match.
    /// </summary>
    public class Productauctionssize
    {
        public string sizeId { get; set; }
        public Auctionpricesconfigautomatondetail1[] auctionPricesConfigAutomatonDetails { get; set; }
    }

    public class Auctionpricesconfigautomatondetail1
    {
        public string priceAutomatonPriceName { get; set; }
        public string priceAutomatonPriceSettings { get; set; }
        public string priceAutomatonPriceType { get; set; }
        public string priceAutomatonPriceValue { get; set; }
        public string priceAutomatonPriceCurrencyId { get; set; }
        public string priceAutomatonPriceShop { get; set; }
        public string priceAutomatonMarginCurrencyValue { get; set; }
        public string priceAutomatonMarginCurrencyId { get; set; }
        public string priceAutomatonMarginPercentValue { get; set; }
        public string priceAutomatonPricePercentMinimalValue { get; set; }
        public string priceAutomatonPricePercentMinimalCurrencyId { get; set; }
        public string priceAutomatonPriceMinimalValue { get; set; }
        public string priceAutomatonPriceMinimalCurrencyId { get; set; }
        public string priceAutomatonDecimalRoundValue { get; set; }
    }

    /// <summary>
    /// Holds a single automaton-detail object rather than an array, unlike the shop and auction
    /// types.
    /// </summary>
    public class Productshoppricecomparisonsite
    {
        public string priceComparisonSiteId { get; set; }
        public bool active { get; set; }
        public string priceComparisonSiteName { get; set; }
        public string priceComparisonSitePricesConfig { get; set; }
        public Pricecomparisonsitepriceconfigautomatondetails priceComparisonSitePriceConfigAutomatonDetails { get; set; }
    }

    /// <summary>
    /// Has thirteen fields: those of the other automaton-detail types minus
    /// priceAutomatonPriceName.
    /// </summary>
    public class Pricecomparisonsitepriceconfigautomatondetails
    {
        public string priceAutomatonPriceSettings { get; set; }
        public string priceAutomatonPriceType { get; set; }
        public string priceAutomatonPriceValue { get; set; }
        public string priceAutomatonPriceCurrencyId { get; set; }
        public string priceAutomatonPriceShop { get; set; }
        public string priceAutomatonMarginCurrencyValue { get; set; }
        public string priceAutomatonMarginCurrencyId { get; set; }
        public string priceAutomatonMarginPercentValue { get; set; }
        public string priceAutomatonPricePercentMinimalValue { get; set; }
        public string priceAutomatonPricePercentMinimalCurrencyId { get; set; }
        public string priceAutomatonPriceMinimalValue { get; set; }
        public string priceAutomatonPriceMinimalCurrencyId { get; set; }
        public string priceAutomatonDecimalRoundValue { get; set; }
    }

    /// <summary>
    /// Holds only an id and a panel name; Bundledavailablesize, Bundledallsize and
    /// Bundledavailablesizesinauction have the same two fields but are separate types.
    /// </summary>
    public class Productsize
    {
        public string sizeId { get; set; }
        public string sizePanelName { get; set; }
    }

    /// <summary>
    /// Locates a menu item by menuItemId, menuId and shopId, with its per-language names in the
    /// nested array.
    /// </summary>
    public class Productmenu
    {
        public string menuItemId { get; set; }
        public string shopId { get; set; }
        public string menuId { get; set; }
        public Menuitemdescriptionslangdata[] menuItemDescriptionsLangData { get; set; }
    }

    public class Menuitemdescriptionslangdata
    {
        public string langId { get; set; }
        public string menuItemName { get; set; }
        public string menuItemTextId { get; set; }
    }

    /// <summary>
    /// Links a product to a bundled entry. bundleQuantity is a string, so a multiplier such as "2"
    /// must be parsed before use. The three size arrays are kept as independent lists.
    /// </summary>
    public class Productbundleitem
    {
        public string productId { get; set; }
        public string bundledId { get; set; }
        public string bundleQuantity { get; set; }
        public bool isBundleShown { get; set; }
        public Bundledavailablesize[] bundledAvailableSizes { get; set; }
        public Bundledallsize[] bundledAllSizes { get; set; }
        public Bundledavailablesizesinauction[] bundledAvailableSizesInAuctions { get; set; }
    }

    public class Bundledavailablesize
    {
        public string sizeId { get; set; }
        public string sizePanelName { get; set; }
    }

    public class Bundledallsize
    {
        public string sizeId { get; set; }
        public string sizePanelName { get; set; }
    }

    public class Bundledavailablesizesinauction
    {
        public string sizeId { get; set; }
        public string sizePanelName { get; set; }
    }

    /// <summary>
    /// Root of a parameter tree: per-language descriptions, each with per-shop icons, and values,
    /// each with their own per-language and per-shop data.
    /// </summary>
    public class Productparameter
    {
        public string parameterId { get; set; }
        public string parameterType { get; set; }
        public Parameterdescriptionslangdata[] parameterDescriptionsLangData { get; set; }
        public Parametervalue[] parameterValues { get; set; }
    }

    public class Parameterdescriptionslangdata
    {
        public string langId { get; set; }
        public string parameterName { get; set; }
        public string parameterDescription { get; set; }
        public Parametershopsdata[] parameterShopsData { get; set; }
    }

    /// <summary>
    /// Icon strings for one shop, scoped by shopId inside one language entry.
    /// </summary>
    public class Parametershopsdata
    {
        public string shopId { get; set; }
        public string parameterIconCard { get; set; }
        public string parameterIconProductsList { get; set; }
    }

    /// <summary>
    /// parameterValueId is an int, unlike the string ids elsewhere, so an unassigned id reads as 0
    /// rather than null.
    /// </summary>
    public class Parametervalue
    {
        public int parameterValueId { get; set; }
        public Parametervaluedescriptionslangdata[] parameterValueDescriptionsLangData { get; set; }
    }

    public class Parametervaluedescriptionslangdata
    {
        public string langId { get; set; }
        public string parameterValueName { get; set; }
        public string parameterValueDescription { get; set; }
        public Parametervalueshopsdata[] parameterValueShopsData { get; set; }
    }

    /// <summary>
    /// Per-shop icons for one value in one language, mirroring Parametershopsdata at the value
    /// level.
    /// </summary>
    public class Parametervalueshopsdata
    {
        public string shopId { get; set; }
        public string parameterValueIconCard { get; set; }
        public string parameterValueIconProductsList { get; set; }
    }
}
