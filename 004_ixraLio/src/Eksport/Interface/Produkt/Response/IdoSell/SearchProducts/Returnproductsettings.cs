using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    /// <summary>
    /// RETURNPRODUCTSETTINGS
    /// </summary>
    public class Returnproductsettings
    {
        /// <summary>
        /// RETURNOPTIONS
        /// <para>opcje_zwrotu</para>
        /// </summary>
        [JsonProperty("returnOptions", NullValueHandling = NullValueHandling.Ignore)]
        public Returnoptions returnOptions { get; set; }

        /// <summary>
        /// Zwroty_własną_usługą
        /// <para>BYOWNSERVICE</para>
        /// </summary>
        [JsonProperty("byOwnService", NullValueHandling = NullValueHandling.Ignore)]
        public bool byOwnService { get; set; }

        /// <summary>
        /// Zwroty_przez_MelleRa_Szybkie_Zwroty_przez_IAI
        /// <para>BYINPOSTSZYBKIEZWROTYBYIAI</para>
        /// </summary>
        [JsonProperty("byMelleRaSzybkieZwrotyByIAI", NullValueHandling = NullValueHandling.Ignore)]
        public bool byMelleRaSzybkieZwrotyByIAI { get; set; }
    }

    /// <summary>
    /// RETURNOPTIONS
    /// <para>opcje_zwrotu</para>
    /// </summary>
    public class Returnoptions
    {
        /// <summary>
        /// CZY_WŁĄCZONE
        /// <para>ENABLED</para>
        /// </summary>
        [JsonProperty("enabled", NullValueHandling = NullValueHandling.Ignore)]
        public bool enabled { get; set; }

        /// <summary>
        /// FIRM
        /// <para>firma</para>
        /// </summary>
        [JsonProperty("firm", NullValueHandling = NullValueHandling.Ignore)]
        public bool firm { get; set; }

        /// <summary>
        /// HURT
        /// <para>hurt</para>
        /// </summary>
        [JsonProperty("hurt", NullValueHandling = NullValueHandling.Ignore)]
        public bool hurt { get; set; }

        /// <summary>
        /// DETALIST
        /// <para>detaliczny</para>
        /// </summary>
        [JsonProperty("detalist", NullValueHandling = NullValueHandling.Ignore)]
        public bool detalist { get; set; }
    }
}
