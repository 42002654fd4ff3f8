using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    public class Productshopsattribute
    {

        [JsonProperty("currencyId", NullValueHandling = NullValueHandling.Ignore)]
        public string currencyId { get; set; }

        /// <summary>
        /// Prices use decimal? rather than the int or float seen elsewhere. A missing or null key
        /// therefore stays null and can be told apart from a real price of 0, and a value like
        /// 19.99 keeps its exact decimal digits.
        /// </summary>
        [JsonProperty("productMarginRetailFromAvaragePrices", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productMarginRetailFromAvaragePrices { get; set; }

        [JsonProperty("productMarginWholesaleFromAvaragePrices", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productMarginWholesaleFromAvaragePrices { get; set; }

        [JsonProperty("productMinimalPrice", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productMinimalPrice { get; set; }

        [JsonProperty("productRetailPrice", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productRetailPrice { get; set; }

        [JsonProperty("productWholesalePrice", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productWholesalePrice { get; set; }

        [JsonProperty("productAutomaticCalculationPrice", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productAutomaticCalculationPrice { get; set; }

        [JsonProperty("productSuggestedPrice", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productSuggestedPrice { get; set; }

        [JsonProperty("productStrikethroughRetailPrice", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productStrikethroughRetailPrice { get; set; }

        [JsonProperty("productStrikethroughWholesalePrice", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productStrikethroughWholesalePrice { get; set; }

        /// <summary>
        /// shopId is a plain int, so it reads as 0 when absent, unlike the nullable prices above.
        /// </summary>
        [JsonProperty("shopId", NullValueHandling = NullValueHandling.Ignore)]
        public int shopId { get; set; }

        [JsonProperty("productPricesConfig", NullValueHandling = NullValueHandling.Ignore)]
        public string productPricesConfig { get; set; }

        /// <summary>
        /// The two comparison site arrays are separate lists; the only link between their elements
        /// is the priceComparisonSiteId each one carries.
        /// </summary>
        [JsonProperty("productShopPriceComparisonSites", NullValueHandling = NullValueHandling.Ignore)]
        public Productshoppricecomparisonsite[] productShopPriceComparisonSites { get; set; }

        [JsonProperty("productShopPriceComparisonSitesPrices", NullValueHandling = NullValueHandling.Ignore)]
        public Productshoppricecomparisonsitesprice[] productShopPriceComparisonSitesPrices { get; set; }

        [JsonProperty("productPricesConfigAutomatonDetails", NullValueHandling = NullValueHandling.Ignore)]
        public Productpricesconfigautomatondetail[] productPricesConfigAutomatonDetails { get; set; }
    }
}
