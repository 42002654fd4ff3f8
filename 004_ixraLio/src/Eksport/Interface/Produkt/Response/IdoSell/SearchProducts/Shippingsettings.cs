using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    /// <summary>
    /// SHIPPINGSETTINGS
    /// </summary>
    public class Shippingsettings
    {
        /// <summary>
        /// CASH ON DELIVERY WAS CLOSED
        /// <para>zamknięto za pobraniem</para>
        /// </summary>
        [JsonProperty("codDisabled", NullValueHandling = NullValueHandling.Ignore)]
        public bool codDisabled { get; set; }

        /// <summary>
        /// POSSIBLE DELIVERY BY DVP_ONLY
        /// <para>możliwość dostawy przez dvp_only</para>
        /// </summary>
        [JsonProperty("dvpOnly", NullValueHandling = NullValueHandling.Ignore)]
        public bool dvpOnly { get; set; }

        /// <summary>
        /// PARTIAL INSURANCE PRODUCT
        /// <para>ubezpieczony wyłącznie produkt</para>
        /// </summary>
        [JsonProperty("insuranceOnly", NullValueHandling = NullValueHandling.Ignore)]
        public bool insuranceOnly { get; set; }

        /// <summary>
        /// ATYPICAL DIMENSIONS OR WEIGHT OF THE GOODS
        /// <para>atypowe wymiary lub waga towaru</para>
        /// </summary>
        [JsonProperty("atypicalSize", NullValueHandling = NullValueHandling.Ignore)]
        public bool atypicalSize { get; set; }

        /// <summary>
        /// EXCLUDE SMILE SERVICE
        /// <para>wyklucz usługę Smile</para>
        /// </summary>
        [JsonProperty("excludeSmileService", NullValueHandling = NullValueHandling.Ignore)]
        public bool excludeSmileService { get; set; }

        /// <summary>
        /// DISALLOWED COURIERS
        /// <para>niedozwoleni kurierzy</para>
        /// </summary>
        [JsonProperty("disallowedCouriers", NullValueHandling = NullValueHandling.Ignore)]
        public string[] disallowedCouriers { get; set; }
    }
}
