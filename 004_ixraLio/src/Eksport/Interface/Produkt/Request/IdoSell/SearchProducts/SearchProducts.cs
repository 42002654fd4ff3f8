/*
 * Holds two IdoSell request bodies for Newtonsoft.Json. Products carries a paged listing query
 * with return scope, page, limit, shop filters and a date filter, while ProductsSearchRequest
 * carries a list of product codes or producer codes to look up; both nest their fields under
 * "params".
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Produkt.Request.IdoSell.SearchProducts
{
    public class Products
    {
        [JsonProperty("params", NullValueHandling = NullValueHandling.Ignore)]
        public Params Params { get; set; }
    }

    public class Params
    {
        /// <summary>
        /// Sent as a plain string; nothing here checks it against the listed values.
        /// </summary>
        [JsonProperty("returnProducts", NullValueHandling = NullValueHandling.Ignore)]
        public string ReturnProducts { get; set; } //ENUM basicInfo, basicInfoExtended, basicInfoIcons, description, settings, productSizes, productSizesExtended, productParams, productFiles, productReturn, productSeo, offerAllegro, offerCeneo, offerGoogle, offerOperon, offerMerlin, offerDecathlon, offerFacebook, offerLemonade, offerEmodoOkazjum, offerEmodoTop, offerEmodo, offerRotolo, offerWatchShop, productStocks, productPartners, productPrices 

        [JsonProperty("resultsPage", NullValueHandling = NullValueHandling.Ignore)]
        public int? ResultsPage { get; set; }

        [JsonProperty("resultsLimit", NullValueHandling = NullValueHandling.Ignore)]
        public int? ResultsLimit { get; set; }

        [JsonProperty("productShops", NullValueHandling = NullValueHandling.Ignore)]
        public Productshop[] ProductShops { get; set; }

        [JsonProperty("productDate", NullValueHandling = NullValueHandling.Ignore)]
        public Productdate ProductDate { get; set; }
    }

    /// <summary>
    /// No JsonProperty attributes here, so under default serializer settings an unset
    /// productDateBegin is written as null rather than left out; the date is a plain string and is
    /// not formatted by this class.
    /// </summary>
    public class Productdate
    {
        public string productDateMode { get; set; } //ENUM   productRegistered, productCreated, productModified
        public string productDateBegin { get; set; }
    }

    public class Productshop
    {
        [JsonProperty("shopId", NullValueHandling = NullValueHandling.Ignore)]
        public int? shopId { get; set; }
    }

    // Wyszukiwanie wielu produktów (POST)
    public class ProductsSearchRequest
    {
        /// <summary>
        /// No NullValueHandling here, so leaving Params null writes "params": null under default
        /// settings.
        /// </summary>
        [JsonProperty("params")]
        public ProductsSearchParams Params { get; set; }
    }

    public class ProductsSearchParams
    {
        /// <summary>
        /// Starts as an empty list so entries can be added directly; with none added the body
        /// contains "productParams": [].
        /// </summary>
        [JsonProperty("productParams")]
        public List<ProductParam> ProductParams { get; set; } = new List<ProductParam>();
    }

    public class ProductParam
    {
        [JsonProperty("productCode", NullValueHandling = NullValueHandling.Ignore)]
        public string ProductCode { get; set; }

        [JsonProperty("productProducerCode", NullValueHandling = NullValueHandling.Ignore)]
        public string ProductProducerCode { get; set; }
    }
}
