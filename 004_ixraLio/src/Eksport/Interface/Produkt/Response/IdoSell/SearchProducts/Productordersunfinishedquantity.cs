using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    /// <summary>
    /// Productordersunfinishedquantity
    /// </summary>
    public class Productordersunfinishedquantity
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
        public Productsizesdata1[] productSizesData { get; set; }
    }

    /// <summary>
    /// PRODUCTSIZESDATA
    /// <para>DANE_ROZMIARU_PRODUKTU</para>
    /// </summary>
    public class Productsizesdata1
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
    }
}
