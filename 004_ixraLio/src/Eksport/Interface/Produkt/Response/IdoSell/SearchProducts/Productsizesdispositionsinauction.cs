/*
 * Maps one size entry of the auction dispositions in a product's stock data into a size id, panel
 * name, external code and a nullable quantity. It has the same first four fields as the sale
 * entries but has one quantity and no per-period dispositions.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    /// <summary>
    /// Filled from Productsizesdispositions.productSizesDispositionsInAuctions. The decimal?
    /// quantity stays null when the key is absent, so it is not read as 0.
    /// </summary>
    public class Productsizesdispositionsinauction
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
        /// AMOUNT
        /// <para>ilość</para>
        /// </summary>
        [JsonProperty("productSizeQuantity", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? productSizeQuantity { get; set; }
    }


}
