using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    /// <summary>
    /// One size's disposition in shop sales. The three quantities are decimal? so that null (not
    /// sent) differs from 0. The dispositions 1d–7d and 1w–4w are int, so a missing or null value
    /// becomes 0. Summing them treats absence as zero. The same sizeId can appear in the
    /// stock-quantity and location models, so sizes can be matched across them by that id.
    /// Identifiers are strings and must be compared as text, not numbers. No check ties the
    /// own-stock and outside-stock quantities to the all-stocks quantity. Any derived total is the
    /// caller's job, and null parts must be handled before adding, because decimal? arithmetic with
    /// a null operand yields null. For example, own 5 plus outside null gives null, not 5.
    /// </summary>
    public class Productsizesdispositionsinsale
    {
        /// <summary>
        /// IDENTIFIER
        /// </summary>
        [JsonProperty("sizeId", NullValueHandling = NullValueHandling.Ignore)]
        public string sizeId { get; set; }

        /// <summary>
        /// SIZE PANEL
        /// </summary>
        [JsonProperty("sizePanelName", NullValueHandling = NullValueHandling.Ignore)]
        public string sizePanelName { get; set; }

        /// <summary>
        /// EXTERNAL SIZE CODE
        /// </summary>
        [JsonProperty("productSizeCodeExternal", NullValueHandling = NullValueHandling.Ignore)]
        public string productSizeCodeExternal { get; set; }

        /// <summary>
        /// QUANTITY ON OUTSIDE STOCK
        /// <para>ilość poza stanem magazynowym</para>
        /// </summary>
        [JsonProperty("productSizeQuantityOutsideStock", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productSizeQuantityOutsideStock { get; set; }

        /// <summary>
        /// QUANTITY IN OWN STOCK
        /// <para>ilość w magazynie własnym</para>
        /// </summary>
        [JsonProperty("productSizeQuantityOwnStock", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productSizeQuantityOwnStock { get; set; }

        /// <summary>
        /// Amount In All Inventories
        /// <para>Ilość we wszystkich magazynach</para>
        /// </summary>
        [JsonProperty("productSizeQuantityAllStocks", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productSizeQuantityAllStocks { get; set; }

        /// <summary>
        /// disposition 1d
        /// <para>dyspozycja 1d</para>
        /// </summary>
        [JsonProperty("productSizeDisposition1d", NullValueHandling = NullValueHandling.Ignore)]
        public int productSizeDisposition1d { get; set; }

        /// <summary>
        /// disposition 2d
        /// <para>dyspozycja 2d</para>
        /// </summary>
        [JsonProperty("productSizeDisposition2d", NullValueHandling = NullValueHandling.Ignore)]
        public int productSizeDisposition2d { get; set; }

        /// <summary>
        /// disposition 3d
        /// <para>dyspozycja 3d</para>
        /// </summary>
        [JsonProperty("productSizeDisposition3d", NullValueHandling = NullValueHandling.Ignore)]
        public int productSizeDisposition3d { get; set; }

        /// <summary>
        /// disposition 4d
        /// <para>dyspozycja 4d</para>
        /// </summary>
        [JsonProperty("productSizeDisposition4d", NullValueHandling = NullValueHandling.Ignore)]
        public int productSizeDisposition4d { get; set; }

        /// <summary>
        /// disposition 5d
        /// <para>dyspozycja 5d</para>
        /// </summary>
        [JsonProperty("productSizeDisposition5d", NullValueHandling = NullValueHandling.Ignore)]
        public int productSizeDisposition5d { get; set; }

        /// <summary>
        /// disposition 6d
        /// <para>dyspozycja 6d</para>
        /// </summary>
        [JsonProperty("productSizeDisposition6d", NullValueHandling = NullValueHandling.Ignore)]
        public int productSizeDisposition6d { get; set; }

        /// <summary>
        /// disposition 7d
        /// <para>dyspozycja 7d</para>
        /// </summary>
        [JsonProperty("productSizeDisposition7d", NullValueHandling = NullValueHandling.Ignore)]
        public int productSizeDisposition7d { get; set; }

        /// <summary>
        /// disposition 1w week
        /// <para>dyspozycja 1w tydzień</para>
        /// </summary>
        [JsonProperty("productSizeDisposition1w", NullValueHandling = NullValueHandling.Ignore)]
        public int productSizeDisposition1w { get; set; }

        /// <summary>
        /// disposition 2w weeks
        /// <para>dyspozycja 2w tygodnie</para>
        /// </summary>
        [JsonProperty("productSizeDisposition2w", NullValueHandling = NullValueHandling.Ignore)]
        public int productSizeDisposition2w { get; set; }

        /// <summary>
        /// disposition 3w weeks
        /// <para>dyspozycja 3w tygodnie</para>
        /// </summary>
        [JsonProperty("productSizeDisposition3w", NullValueHandling = NullValueHandling.Ignore)]
        public int productSizeDisposition3w { get; set; }

        /// <summary>
        /// disposition 4w weeks
        /// <para>dyspozycja 4w tygodnie</para>
        /// </summary>
        [JsonProperty("productSizeDisposition4w", NullValueHandling = NullValueHandling.Ignore)]
        public int productSizeDisposition4w { get; set; }
    }
}
