using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    /// <summary>
    /// PRODUCTSTOCKSDATA
    /// </summary>
    public class Productstocksdata
    {
        /// <summary>
        /// warunki dostawy dla poszczególnych rozmiarów towaru
        /// </summary>
        [JsonProperty("productSizesDeliveries", NullValueHandling = NullValueHandling.Ignore)]
        public object[] productSizesDeliveries { get; set; }

        /// <summary>
        /// lokalizacje dostępności danego rozmiaru towaru w ramach danego magazynu
        /// </summary>
        [JsonProperty("productSizesStocksLocations", NullValueHandling = NullValueHandling.Ignore)]
        public Productsizesstockslocation[] productSizesStocksLocations { get; set; }

        /// <summary>
        /// stany magazynowe poszczególnych rozmiarów towaru z podziałem na magazyny
        /// </summary>
        [JsonProperty("productStocksQuantities", NullValueHandling = NullValueHandling.Ignore)]
        public Productstocksquantity[] productStocksQuantities { get; set; }

        /// <summary>
        /// dyspozycje poszczególnych rozmiarów towaru w sklepie i na aukcjach
        /// </summary>
        [JsonProperty("productSizesDispositions", NullValueHandling = NullValueHandling.Ignore)]
        public Productsizesdispositions productSizesDispositions { get; set; }

        /// <summary>
        /// dostępność towaru w ramach niezrealizowanych zamówień od klientów
        /// </summary>
        [JsonProperty("productOrdersUnfinishedQuantities", NullValueHandling = NullValueHandling.Ignore)]
        public Productordersunfinishedquantity[] productOrdersUnfinishedQuantities { get; set; }
    }
}
