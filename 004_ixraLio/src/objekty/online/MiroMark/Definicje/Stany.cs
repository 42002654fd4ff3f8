/*
 * One row of the stock CSV: symbol, name and available quantity, all kept as text.
 */
namespace ixraLio.objekty.online.MiroMark.Definicje
{
    public class Stany
    {
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public string Dostepne { get; set; }
    }
}
