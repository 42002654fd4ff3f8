/*
 * Holds one CSV product row; VAT is never read from the file, and the connector sets it to 23 for
 * every row.
 */
namespace ixraLio.objekty.online.BelvoVo
{
    class BelvoVoProduktyCSVDefinicja
    {
        public string Nazwa { get; set; }
        public string Symbol { get; set; }
        public string Opis { get; set; }
        public string Dostepnosc { get; set; }
        public decimal CenaNetto { get; set; }
        public decimal CenaBrutto { get; set; }
        public int VAT { get; set; }
    }
}
