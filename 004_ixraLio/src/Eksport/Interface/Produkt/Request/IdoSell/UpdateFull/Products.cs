/*
 * Describes the JSON request body for a full product update. UpdateFull wraps Params, which holds
 * one Settings object and an array of Product entries. Each Product nests further classes for
 * names, descriptions, pictures, sizes with stock quantities, and dimensions. The types only carry
 * data and are serialized with Newtonsoft.Json, where a member name becomes the JSON key unless an
 * attribute gives another. Members marked NullValueHandling.Ignore are dropped when null, so a
 * Product with only productId = 5 and productRetailPrice = 10.5 becomes
 * {"productId":5,"productRetailPrice":10.5}.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Request.IdoSell.UpdateFull
{
    /// <summary>
    /// Top-level body object. A null _params is skipped under its Ignore setting, so an empty
    /// UpdateFull serializes as {}.
    /// </summary>
    public class UpdateFull
    {
        /// <summary>
        /// The attribute writes this member under the key params. Renaming the C# member therefore
        /// does not change the JSON.
        /// </summary>
        [JsonProperty("params", NullValueHandling = NullValueHandling.Ignore)]
        public Params _params { get; set; }
    }

    /// <summary>
    /// Neither member has an attribute, so whether a null settings or products is written as null
    /// or left out depends on the serializer settings in use.
    /// </summary>
    public class Params
    {
        public Settings settings { get; set; }
        public Product[] products { get; set; }
    }

    public class Settings
    {
        /// <summary>
        /// “add_only_new” – dodaje tylko nowe produkty, istniejące wpisy są pomijane, dozwolona wielkość parametru products = 100
        /// “add_or_edit” – dodaje nowe produkty i poprawia istniejące, dozwolona wielkość parametru products = 100
        /// “edit_only_existing” – zmiana tylko na produktach, które istnieją (nie dodaje ich), dozwolona wielkość parametru products = 750.
        /// “edit_only_existing_show_error_if_not_exists” – zmiana tylko na produktach, które istnieją (nie dodaje ich), zwraca informacje na temat produktów, których nie udało się edytować. Dozwolona wielkość parametru products = 750.
        /// </summary>
        public string settingModificationType { get; set; }
    }

    /// <summary>
    /// Every member is nullable and skipped when null, so only the fields a caller assigns reach
    /// the request. A value of 0, false or an empty string is not null and is still written.
    /// </summary>
    public class Product
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? productId { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string productIndex { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string productSizeCodeExternal { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string productSizeCodeProducer { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string productDisplayedCode { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productSellByRetail { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productSellByWholesale { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? categoryIdoSellId { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? categoryId { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? producerId { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string producerName { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string countryOfOrigin { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? unitId { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string priceChangeMode { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productRetailPrice { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productWholesalePrice { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productSuggestedPrice { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string productNote { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productVat { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string productEnableInPos { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? productWeight { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string productInVisible { get; set; }

        /// <summary>
        /// A null array is omitted, but an empty array is written as []. A caller that wants to
        /// send no pictures key at all must leave this null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Productpicture[] productPictures { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Productsize[] productSizes { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Productnames productNames { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Productlongdescriptions productLongDescriptions { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Productshortdescriptions productShortDescriptions { get; set; }

        /// <summary>
        /// opcjonalny
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string currencyId { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string delivererName { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string productPriceVatChangeMode { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string productType { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string producerCodesStandard { get; set; }

        /// <summary>
        /// When this object is set, all three dimensions are sent, because Productdimensions uses
        /// plain decimals that default to 0.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Productdimensions productDimensions { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string responsibleProducerCode { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string responsiblePersonCode { get; set; }
    }

    public class Productnames
    {
        /// <summary>
        /// required
        /// </summary>
        /// <remarks>
        /// w ramach tego właściwości można edytować tylko nazwy produktu
        /// </remarks>
        public Productnameslangdata[] productNamesLangData { get; set; }
    }

    /// <summary>
    /// shopId is a plain int, so it is always written and becomes 0 if never assigned. productName
    /// and langId have no attribute, so a null value here follows the serializer settings.
    /// </summary>
    public class Productnameslangdata
    {
        /// <summary>
        /// required minimal 3 znaki po normalizacji
        /// </summary>
        public string productName { get; set; }

        /// <summary>
        /// shopId - required
        /// </summary>
        public int shopId { get; set; }

        /// <summary>
        /// opcjonalne "defaultLanguage": "Symbol języka", np. "pol"/"eng"
        /// domyśne "pol"
        /// </summary>
        public string langId { get; set; }
    }

    public class Productlongdescriptions
    {
        /// <summary>
        /// Each entry pairs one productLongDescription text with a langId and a shopId. The array
        /// itself has no attribute, so a null array follows the serializer settings.
        /// </summary>
        public Productlongdescriptionslangdata[] productLongDescriptionsLangData { get; set; }
    }

    public class Productshortdescriptions
    {
        /// <summary>
        /// The member name has a lower-case "l" in "langdata". Serialization uses the name given
        /// in the attribute.
        /// </summary>
        [JsonProperty("productShortDescriptionsLangData")]
        public Productshortdescriptionslangdata[] productShortDescriptionslangdata { get; set; }
    }

    /// <summary>
    /// The short description text goes under the key productParamDescriptions, not a key named
    /// after short descriptions. shopId is always written, even when left at 0.
    /// </summary>
    public class Productshortdescriptionslangdata
    {
        public string langId { get; set; }
        public string productParamDescriptions { get; set; }
        public int shopId { get; set; }
    }

    public class Productlongdescriptionslangdata
    {
        public string langId { get; set; }
        public string productLongDescription { get; set; }
        public int shopId { get; set; }
    }

    /// <summary>
    /// None of these values is nullable, so an unset dimension is sent as 0 rather than left out.
    /// </summary>
    public class Productdimensions
    {
        public decimal productWidth { get; set; }
        public decimal productHeight { get; set; }
        public decimal productLength { get; set; }
    }

    /// <summary>
    /// One entry per picture: productPictureSource together with the shopId it belongs to. Neither
    /// member has an attribute, and shopId is always written.
    /// </summary>
    public class Productpicture
    {
        public int shopId { get; set; }
        public string productPictureSource { get; set; }
    }

    /// <summary>
    /// Each size entry may carry its own weight, last gross purchase price, size codes and stock
    /// data. Any of these left null is skipped within that entry.
    /// </summary>
    public class Productsize
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string sizeId { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string sizePanelName { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? productWeight { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productPurchasePriceGrossLast { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string productSizeCodeExternal { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Productstocksdata productStocksData { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string productSizeCodeProducer { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string productSizeCodeDeliverer { get; set; }
    }

    public class Productstocksdata
    {
        public Productstocksquantity[] productStocksQuantities { get; set; }
    }

    public class Productstocksquantity
    {
        /// <summary>
        /// stockId is a non-nullable int, so the Ignore setting never applies and the key is always
        /// present. For example, an entry with only productSizeQuantity = 3 serializes as
        /// {"stockId":0,"productSizeQuantity":3,"stockLocationId":0}.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int stockId { get; set; }

        /// <summary>
        /// Of the three members, only this one can actually be omitted, by leaving it null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? productSizeQuantity { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int stockLocationId { get; set; }
    }
}
