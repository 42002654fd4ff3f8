using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    /// <summary>
    /// PRODUCTSIZESSTOCKSLOCATIONS
    /// </summary>
    public class Productsizesstockslocation
    {
        /// <summary>
        /// STOCK ID
        /// </summary>
        [JsonProperty("stockId", NullValueHandling = NullValueHandling.Ignore)]
        public int stockId { get; set; }

        /// <summary>
        /// LOCATIONS OF PRODUCT SIZES IN THIS WAREHOUSE
        /// <para>lokalizacje dostępności rozmiaru towaru w tym magazynie</para>
        /// </summary>
        [JsonProperty("productSizesLocation", NullValueHandling = NullValueHandling.Ignore)]
        public Productsizeslocation[] productSizesLocation { get; set; }
    }

    /// <summary>
    /// PRODUCT SIZES LOCATIONS
    /// <para>lokalizacja rozmiarów produktów</para>
    /// </summary>
    public class Productsizeslocation
    {
        /// <summary>
        /// SIZE ID
        /// <para>identyfikator rozmiaru</para>
        /// </summary>
        [JsonProperty("sizeId", NullValueHandling = NullValueHandling.Ignore)]
        public string sizeId { get; set; }

        /// <summary>
        /// LOCALIZATION ID
        /// <para>identyfikator lokalizacji</para>
        /// </summary>
        [JsonProperty("stockLocationId", NullValueHandling = NullValueHandling.Ignore)]
        public int stockLocationId { get; set; }

        /// <summary>
        /// LOCALISATION TEXT ID
        /// <para>Identyfikator tekstu lokalizacji</para>
        /// </summary>
        [JsonProperty("stockLocationTextId", NullValueHandling = NullValueHandling.Ignore)]
        public string stockLocationTextId { get; set; }
    }
}
