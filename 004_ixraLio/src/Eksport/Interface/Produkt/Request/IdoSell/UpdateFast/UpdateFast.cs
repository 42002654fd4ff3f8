/*
 * Builds the IdoSell fast product update body: UpdateFast nests Params under "params", holding
 * optional settings and the list of products, each with optional VAT, weight, deliverer,
 * visibility and price fields plus per-size stock entries. Most fields use
 * NullValueHandling.Ignore so only values the caller sets are sent, while productId, sizeId,
 * stockId and the two collection properties have no such attribute and are written under default
 * serializer settings even when unset.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Produkt.Request.IdoSell.UpdateFast
{
    public class UpdateFast
    {
        [JsonProperty("params", NullValueHandling = NullValueHandling.Ignore)]
        public Params _params { get; set; }
    }


    public class Params
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Settings settings { get; set; }
        /// <summary>
        /// Without the attribute, a null products list is written as "products": null under default
        /// settings rather than omitted.
        /// </summary>
        public List<Product> products { get; set; }
    }

    public class Settings
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string settingModificationType { get; set; }
    }

    public class Product
    {              
        /// <summary>
        /// Non-nullable, so a product whose id was never set is sent with productId 0.
        /// </summary>
        public int productId { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productVat { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? productWeight { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string delivererName { get; set; }

        /// <summary>
        /// productInVisible is a string, not a bool, so its value is sent exactly as the caller
        /// sets it.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string productInVisible { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Productsize[] productSizes { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string productPriceVatChangeMode { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productRetailPrice { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productWholesalePrice { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productSuggestedPrice { get; set; }
    }

    public class Productsize
    {
        public string sizeId { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? productWeight { get; set; }

        /// <summary>
        /// Gross purchase price at size level, separate from the product-level retail, wholesale
        /// and suggested prices.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productPurchasePriceGrossLast { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string productSizeCodeProducer { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Productstocksdata productStocksData { get; set; }
    }

    public class Productstocksdata
    {
        public Productstocksquantity[] productStocksQuantities { get; set; }
    }

    public class Productstocksquantity
    {
        /// <summary>
        /// Omitted when null, so an entry can name a stock and location with no quantity.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? productSizeQuantity { get; set; }

        /// <summary>
        /// Non-nullable, so every entry carries a stockId, and one never set is sent as 0.
        /// </summary>
        public int stockId { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string stockLocationTextId { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string stockLocationCode { get; set; }
    }
}
