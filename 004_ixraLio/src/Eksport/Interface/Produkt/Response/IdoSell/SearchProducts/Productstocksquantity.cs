using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    /// <summary>
    /// Productstocksquantity
    /// </summary>
    public class Productstocksquantity
    {
        /// <summary>
        /// STOCKID
        /// </summary>
        [JsonProperty("stockId", NullValueHandling = NullValueHandling.Ignore)]
        public int stockId { get; set; }

        /// <summary>
        /// PRODUCT SIZE DATA
        /// <para>dane rozmiaru produktu</para>
        /// </summary>
        [JsonProperty("productSizesData", NullValueHandling = NullValueHandling.Ignore)]
        public Productsizesdata[] productSizesData { get; set; }
    }

    /// <summary>
    /// PRODUCTSIZESDATA
    /// <para>DANE_ROZMIARU_PRODUKTU</para>
    /// </summary>
    public class Productsizesdata
    {
        /// <summary>
        /// SizeId
        /// <para>IdRozmiaru</para>
        /// </summary>
        [JsonProperty("sizeId", NullValueHandling = NullValueHandling.Ignore)]
        public string sizeId { get; set; }

        /// <summary>
        /// SizePanelName
        /// <para>RozmiarPanelNazwa</para>
        /// </summary>
        [JsonProperty("sizePanelName", NullValueHandling = NullValueHandling.Ignore)]
        public string sizePanelName { get; set; }

        /// <summary>
        /// ProductSizeCodeExternal
        /// <para>ProduktyRozmiarKodZewnętrzny</para>
        /// </summary>
        [JsonProperty("productSizeCodeExternal", NullValueHandling = NullValueHandling.Ignore)]
        public string productSizeCodeExternal { get; set; }

        /// <summary>
        /// ProductSizeQuantity
        /// <para>ProduktyRozmiarIlość</para>
        /// </summary>
        [JsonProperty("productSizeQuantity", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productSizeQuantity { get; set; }

        /// <summary>
        /// ProductSizeReservations
        /// <para>ProduktyRozmiarRezerwacje</para>
        /// </summary>
        [JsonProperty("productSizeReservations", NullValueHandling = NullValueHandling.Ignore)]
        public Productsizereservations productSizeReservations { get; set; }
    }

    /// <summary>
    /// Productsizereservations
    /// <para>ProduktRozmiarRezerwacje</para>
    /// </summary>
    public class Productsizereservations
    {
        /// <summary>
        /// ProductSizeReservationAdhoc
        /// <para>produkt_rozmiar_rezerwacja_doraźna</para>
        /// </summary>
        [JsonProperty("productSizeReservationAdhoc", NullValueHandling = NullValueHandling.Ignore)]
        public int productSizeReservationAdhoc { get; set; }

        /// <summary>
        /// ProductSizeReservationAuction
        /// <para>ProduktRozmiarRezerwacjaAukcja</para>
        /// </summary>
        [JsonProperty("productSizeReservationAuction", NullValueHandling = NullValueHandling.Ignore)]
        public int productSizeReservationAuction { get; set; }

        /// <summary>
        /// ProductSizeReservationClient
        /// <para>ProduktRozmiarRezerwacjaKlient</para>
        /// </summary>
        [JsonProperty("productSizeReservationClient", NullValueHandling = NullValueHandling.Ignore)]
        public int productSizeReservationClient { get; set; }

        /// <summary>
        /// ProductSizeReservationOrder
        /// <para>ProduktRozmiarRezerwacjaZamówienie</para>
        /// </summary>
        [JsonProperty("productSizeReservationOrder", NullValueHandling = NullValueHandling.Ignore)]
        public int productSizeReservationOrder { get; set; }

        /// <summary>
        /// ProductSizeReservationRetail
        /// <para>ProduktRozmiarRezerwacjaDetal</para>
        /// </summary>
        [JsonProperty("productSizeReservationRetail", NullValueHandling = NullValueHandling.Ignore)]
        public int productSizeReservationRetail { get; set; }

        /// <summary>
        /// ProductSizeReservationWholesale
        /// <para>ProduktRozmiarRezerwacjaHurt</para>
        /// </summary>
        [JsonProperty("productSizeReservationWholesale", NullValueHandling = NullValueHandling.Ignore)]
        public int productSizeReservationWholesale { get; set; }
    }
}
