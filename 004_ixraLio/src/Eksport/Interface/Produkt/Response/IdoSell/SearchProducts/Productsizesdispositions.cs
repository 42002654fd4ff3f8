using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    /// <summary>
    /// PRODUCTSSIZESDISPOSITIONS
    /// </summary>
    public class Productsizesdispositions
    {
        /// <summary>
        /// dyspozycje poszczególnych rozmiarów w sprzedaży
        /// </summary>
        [JsonProperty("productSizesDispositionsInSales", NullValueHandling = NullValueHandling.Ignore)]
        public Productsizesdispositionsinsale[] productSizesDispositionsInSales { get; set; }

        /// <summary>
        /// dyspozycje poszczególnych rozmiarów na aukcjach
        /// </summary>
        [JsonProperty("productSizesDispositionsInAuctions", NullValueHandling = NullValueHandling.Ignore)]
        public Productsizesdispositionsinauction[] productSizesDispositionsInAuctions { get; set; }
    }


}
