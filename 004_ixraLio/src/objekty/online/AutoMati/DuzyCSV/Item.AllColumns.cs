/*
 * Holds one row of the product CSV as plain strings, filled by CsvHelper according to ItemMap.
 * Every value stays raw text, including quantities, prices and sizes, so no numeric conversion
 * happens while rows are read.
 */
namespace ixraLio.objekty.online.AutoMati.DuzyCSV
{
    public class Item
    {
        public string lp { get; set; }
        public string indeks { get; set; }
        /// <summary>
        /// ItemMap does not map this property, so it stays null when rows are read with that map.
        /// The same applies to opis, ilosc_oczek_magazynowych, cena_brutto, cena_hurt, cena_rozn
        /// and img.
        /// </summary>
        public string ean { get; set; }
        public string kod_produktu { get; set; }
        public string nazwa { get; set; }
        public string opis { get; set; }
        public string ilosc { get; set; }
        public string ilosc_oczek_magazynowych { get; set; }
        /// <summary>
        /// Filled from column 5 by ItemMap as text. Any decimal separator it contains is left
        /// as-is.
        /// </summary>
        public string cena_netto { get; set; }
        public string cena_brutto { get; set; }
        public string cena_hurt { get; set; }
        public string cena_rozn { get; set; }
        public string kategoria { get; set; }
        public string producent { get; set; }
        public string indeks_nosnosci { get; set; }
        public string indeks_predkosci { get; set; }
        public string klasa { get; set; }
        public string nazwa_bieznika { get; set; }
        public string profil { get; set; }
        public string sezon { get; set; }
        public string srednica { get; set; }
        public string szerokosc { get; set; }
        public string typ { get; set; }
        public string wyroznik { get; set; }
        public string opony_toczenia { get; set; }
        public string przyczepnosc_na_mokrej_nawierzchni { get; set; }
        public string halas { get; set; }
        public string poziom_halasu { get; set; }
        public string kompletne_kolo { get; set; }
        public string rok_produkcji { get; set; }
        public string opona_bieznikowana { get; set; }
        public string opona_z_wada_kosmetyczna { get; set; }
        public string opona_demontazu { get; set; }
        public string homologacja { get; set; }
        public string homologacja_UE { get; set; }
        public string img { get; set; }
    }
}
