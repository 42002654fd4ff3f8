/*
 * Holds one row of the AMA Europe product feed. Names, descriptions, stock and the image link stay
 * raw text; only the two prices and the weight are decimals, so only their columns must convert to
 * numbers.
 */
namespace ixraLio.objekty.online.AMA_Europe.Definicje
{
    public class Produkty
    {
        public string SKU { get; set; }
        public string EAN { get; set; }
        public string NazwaPL { get; set; }
        public string NazwaENG { get; set; }
        public string NazwaDE { get; set; }
        public string StockMW { get; set; }
        public string Asortyment { get; set; }
        public string OpisPL { get; set; }
        public string OpisENG { get; set; }
        public string OpisDE { get; set; }
        public string ImagesLink { get; set; }
        public decimal PricePLN { get; set; }
        public decimal PriceEUR { get; set; }
        public decimal Weight { get; set; }
    }
}
