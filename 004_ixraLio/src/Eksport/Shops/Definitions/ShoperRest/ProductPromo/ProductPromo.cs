/*
 * Shapes for product special offers. SpecialOffers holds paging fields and an array of
 * SpecialOffer. Each SpecialOffer ties a set of discounts and a date window to one product_id and
 * an array of stock ids. All SpecialOffer members are nullable with nulls ignored, so only the
 * members that are set are written.
 */
using Newtonsoft.Json;
using System;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductPromo
{
    public class SpecialOffers
    {
        public int cout { get; set; }
        public int pages { get; set; }
        public int page { get; set; }
        public SpecialOffer[] list { get; set; }
    }


    /// <summary>
    ///  SpecialOffer
    /// </summary>
    [System.Reflection.Obfuscation]
    public class SpecialOffer
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? promo_id { get; set; }

        /// <summary>
        /// The three discount amounts are decimals, so fractional amounts keep their exact value.
        /// discount_type and condition_type are int codes that these types do not define.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? discount { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? discount_wholesale { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? discount_special { get; set; }

        /// <summary>
        /// date_from and date_to are parsed as DateTime; nothing here checks that date_from comes
        /// before date_to.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? date_from { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? date_to { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? product_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? discount_type { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? condition_type { get; set; }

        /// <summary>
        /// stocks is an int array of stock ids and, like the other members, is left out of the
        /// output when null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int[] stocks { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? updated_at { get; set; }
    }
}
