/*
 * One row of the xPartner CSV as filled by xPartnerConnector. LP is the only int; every other
 * column stays text, including prices, quantity, weight and the five EAN codes. StawkaVat is not
 * read from a column but computed from CenaKatalogowaNetto and CenaKatalogowaBrutto. Waga and
 * Objetosc hold their separator-replaced values.
 */
namespace ixraLio.objekty.online.xPartner
{
    internal class xPartnerDuzyCSVDefinicja
    {
        /// <summary>
        /// Filled with int.Parse, so every row must carry a whole number in the first column.
        /// </summary>
        public int LP { get; set; }
        public string Indeks { get; set; }
        public string KodProduktu { get; set; }
        public string Nazwa { get; set; }
        public string Ilosc { get; set; }
        /// <summary>
        /// Together with CenaKatalogowaBrutto this feeds the StawkaVat calculation; the two
        /// CenaZakupu values are only stored.
        /// </summary>
        public string CenaKatalogowaNetto { get; set; }
        public string CenaKatalogowaBrutto { get; set; }
        public string CenaZakupuNetto { get; set; }
        public string CenaZakupuBrutto { get; set; }
        /// <summary>
        /// After the connector's replacements, Waga uses a dot as the decimal separator and
        /// Objetosc a comma.
        /// </summary>
        public string Waga { get; set; }
        /// <summary>
        /// A whole-number percentage as text: either computed from the two catalog prices or the
        /// fallback "23".
        /// </summary>
        public string StawkaVat { get; set; }
        public string Objetosc { get; set; }
        /// <summary>
        /// EAN1 to EAN5 come from columns 13 to 17 and are copied as text. An empty cell gives an
        /// empty string, because DBNull converts to "".
        /// </summary>
        public string EAN1 { get; set; }
        public string EAN2 { get; set; }
        public string EAN3 { get; set; }
        public string EAN4 { get; set; }
        public string EAN5 { get; set; }
        /// <summary>
        /// Asortyment through HomologacjaUE are copied unchanged from columns 18 to 48, in
        /// declaration order.
        /// </summary>
        public string Asortyment { get; set; }
        public string Producent { get; set; }
        public string IndeksNosnosci { get; set; }
        public string IndeksPredkosci { get; set; }
        public string Klasa { get; set; }
        public string NazwaBieznika { get; set; }
        public string Profil { get; set; }
        public string Sezon { get; set; }
        public string Srednica { get; set; }
        public string Szerokosc { get; set; }
        public string Typ { get; set; }
        public string Model { get; set; }
        public string Przeznaczenie { get; set; }
        public string RozstawSrub { get; set; }
        public string Skok { get; set; }
        public string Osadzenie { get; set; }
        public string DlugoscRobocza { get; set; }
        public string Rodzaj { get; set; }
        public string Rozmiar { get; set; }
        public string Wyroznik { get; set; }
        public string OporyToczenia { get; set; }
        public string PrzyczepnocNaMokrejNawierzchni { get; set; }
        public string Halas { get; set; }
        public string PoziomHalasu { get; set; }
        public string KompletneKolo { get; set; }
        public string RokProdukcji { get; set; }
        public string OponaBieznikowana { get; set; }
        public string OponaZWadaKosmetyczna { get; set; }
        public string OponaZDemontazu { get; set; }
        public string Homologacja { get; set; }
        public string HomologacjaUE { get; set; }
    }
}
