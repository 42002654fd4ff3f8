using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    public class Productpricesconfigautomatondetail
    {

        [JsonProperty("priceAutomatonPriceName", NullValueHandling = NullValueHandling.Ignore)]
        public string priceAutomatonPriceName { get; set; }

        [JsonProperty("priceAutomatonPriceSettings", NullValueHandling = NullValueHandling.Ignore)]
        public string priceAutomatonPriceSettings { get; set; }

        [JsonProperty("priceAutomatonPriceType", NullValueHandling = NullValueHandling.Ignore)]
        public string priceAutomatonPriceType { get; set; }

        /// <summary>
        /// This is the only float among the numbers, so a decimal JSON value like 12.5 is kept,
        /// though at single precision.
        /// </summary>
        [JsonProperty("priceAutomatonPriceValue", NullValueHandling = NullValueHandling.Ignore)]
        public float priceAutomatonPriceValue { get; set; }

        [JsonProperty("priceAutomatonPriceCurrencyId", NullValueHandling = NullValueHandling.Ignore)]
        public string priceAutomatonPriceCurrencyId { get; set; }

        [JsonProperty("priceAutomatonPriceShop", NullValueHandling = NullValueHandling.Ignore)]
        public int priceAutomatonPriceShop { get; set; }

        /// <summary>
        /// Typed int, so a JSON number with a fractional part, such as 2.5, cannot be read into it,
        /// and Newtonsoft.Json raises an error instead of rounding.
        /// </summary>
        [JsonProperty("priceAutomatonMarginCurrencyValue", NullValueHandling = NullValueHandling.Ignore)]
        public int priceAutomatonMarginCurrencyValue { get; set; }

        [JsonProperty("priceAutomatonMarginCurrencyId", NullValueHandling = NullValueHandling.Ignore)]
        public string priceAutomatonMarginCurrencyId { get; set; }

        [JsonProperty("priceAutomatonMarginPercentValue", NullValueHandling = NullValueHandling.Ignore)]
        public int priceAutomatonMarginPercentValue { get; set; }

        /// <summary>
        /// The percent minimum and the plain minimum are separate int values, each followed by its
        /// own currency id, so the two minimums can use different currencies.
        /// </summary>
        [JsonProperty("priceAutomatonPricePercentMinimalValue", NullValueHandling = NullValueHandling.Ignore)]
        public int priceAutomatonPricePercentMinimalValue { get; set; }

        [JsonProperty("priceAutomatonPricePercentMinimalCurrencyId", NullValueHandling = NullValueHandling.Ignore)]
        public string priceAutomatonPricePercentMinimalCurrencyId { get; set; }

        [JsonProperty("priceAutomatonPriceMinimalValue", NullValueHandling = NullValueHandling.Ignore)]
        public int priceAutomatonPriceMinimalValue { get; set; }

        [JsonProperty("priceAutomatonPriceMinimalCurrencyId", NullValueHandling = NullValueHandling.Ignore)]
        public string priceAutomatonPriceMinimalCurrencyId { get; set; }

        [JsonProperty("priceAutomatonDecimalRoundValue", NullValueHandling = NullValueHandling.Ignore)]
        public int priceAutomatonDecimalRoundValue { get; set; }
    }
}
