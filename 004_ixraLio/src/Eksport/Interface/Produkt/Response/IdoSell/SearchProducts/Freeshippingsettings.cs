using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    /// <summary>
    /// FREESHIPPINGSETTINGS
    /// </summary>
    public class Freeshippingsettings
    {
        /// <summary>
        /// MODE(AVAILABLE, UNAVAILABLE, UNIFIED)
        /// <para>tryb(AVAILABLE, UNAVAILABLE, UNIFIED)</para>
        /// </summary>
        [JsonProperty("mode", NullValueHandling = NullValueHandling.Ignore)]
        public string mode { get; set; }

        /// <summary>
        /// AVAILABLE FORM OF PAYMENT
        /// <para>dostępne formy opłaty</para>
        /// </summary>
        [JsonProperty("availablePaymentForms", NullValueHandling = NullValueHandling.Ignore)]
        public Availablepaymentforms availablePaymentForms { get; set; }

        /// <summary>
        /// AVAILABLE COURIERS
        /// <para>dostępni kurierzy</para>
        /// </summary>
        [JsonProperty("availableCouriers", NullValueHandling = NullValueHandling.Ignore)]
        public object[] availableCouriers { get; set; }

        /// <summary>
        /// AVAILABLE REGIONS
        /// <para>dostępne regiony</para>
        /// </summary>
        [JsonProperty("availableRegions", NullValueHandling = NullValueHandling.Ignore)]
        public string[] availableRegions { get; set; }

        /// <summary>
        /// AVAILABLE COURIERS FOR A SINGLE PRODUCT
        /// <para>dostępni kurierzy dla pojedynczego produktu</para>
        /// </summary>
        [JsonProperty("availableCouriersForSingleProduct", NullValueHandling = NullValueHandling.Ignore)]
        public string[] availableCouriersForSingleProduct { get; set; }
    }

    /// <summary>
    /// AVAILABLEPAYMENTFORMS
    /// </summary>
    public class Availablepaymentforms
    {
        /// <summary>
        /// PREPAID
        /// </summary>
        [JsonProperty("prepaid", NullValueHandling = NullValueHandling.Ignore)]
        public bool prepaid { get; set; }

        /// <summary>
        /// CASH ON DELIVERY
        /// <para>pobraniem</para>
        /// </summary>
        [JsonProperty("cashOnDelivery", NullValueHandling = NullValueHandling.Ignore)]
        public bool cashOnDelivery { get; set; }

        /// <summary>
        /// CREDIT TRUST
        /// <para>kredyt kupiecki</para>
        /// </summary>
        [JsonProperty("tradeCredit", NullValueHandling = NullValueHandling.Ignore)]
        public bool tradeCredit { get; set; }
    }
}
