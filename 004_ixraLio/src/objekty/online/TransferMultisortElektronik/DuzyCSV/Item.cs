/*
 * Holds one row of the large CSV feed as 33 string properties. The connector's PrzetworzDuzyCSV
 * configures its CSV converter with this namespace and the item element "Item", then casts every
 * converted record to this class, so the class and namespace names are tied to those strings.
 */
using CsvHelper.Configuration.Attributes;
using CsvHelper.Configuration;

namespace ixraLio.objekty.online.TransferMultisortElektronik.DuzyCSV
{
    public class Item
    {
        public string TME_symbol { get; set; }

        public string symbol_producenta { get; set; }

        public string producent { get; set; }

        public string URL_producent { get; set; }

        public string opis { get; set; }

        public string jednostka_sprzedazy { get; set; }

        public string parametry { get; set; }

        public string kategoria { get; set; }

        public string URL_produkt { get; set; }

        public string dokumentacja { get; set; }

        public string zdjecie { get; set; }

        public string klasyfikacja_ABC { get; set; }

        public string ROHS { get; set; }

        public string MOQ { get; set; }

        public string wielokrotnosc { get; set; }

        public string grupa_materialowa { get; set; }

        public string dostepna_ilosc { get; set; }

        public string dostepnosc { get; set; }

        public string niebiezpieczny { get; set; }

        public string powiazane_produkty { get; set; }

        public string CUZ { get; set; }

        public string prepack { get; set; }

        /// <summary>
        /// The cena and ilosc columns come as five numbered pairs, all kept as text, so no number
        /// or culture parsing happens when a row is read.
        /// </summary>
        public string cena1 { get; set; }

        public string ilosc1 { get; set; }

        public string cena2 { get; set; }

        public string ilosc2 { get; set; }

        public string cena3 { get; set; }

        public string ilosc3 { get; set; }

        public string cena4 { get; set; }

        public string ilosc4 { get; set; }

        public string cena5 { get; set; }

        public string ilosc5 { get; set; }

        public string waluta { get; set; }

    }
}
