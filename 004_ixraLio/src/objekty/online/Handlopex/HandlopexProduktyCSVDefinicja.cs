/*
 * Plain holder for one CSV product row, filled by HandlopexConnector. KodProducenta and
 * SymbolHandlopex are public fields rather than properties, so tools that list only properties
 * will not show them.
 */
namespace ixraLio.objekty.online.Handlopex {
    class HandlopexProduktyCSVDefinicja {
        public string KodProducenta;
        public string SymbolHandlopex;
        public string Producent { get; set; }
        public string Nazwa { get; set; }
        public string Szerokosc { get; set; }
        public string Profil { get; set; }
        public string Srednica { get; set; }
        public string IndeksPr { get; set; }
        public string IndeksNosn { get; set; }
        public int Ilosc { get; set; }
        public decimal CenaDet { get; set; }
        public decimal CenaHurtNetto { get; set; }
        public string EAN { get; set; }
        public string OporToczenia { get; set; }
        public string Przyczepnosc { get; set; }
        public string Halas { get; set; }
        public string DOT { get; set; }
        public decimal VAT { get; set; }
    }
}
