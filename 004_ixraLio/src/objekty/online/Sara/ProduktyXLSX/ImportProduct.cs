/*
 * Holds one row of the product spreadsheet, with every cell kept as trimmed text and nothing
 * parsed or validated. SaraConnector.ImportData fills the properties by column position, from 0
 * for IDENTYFIKATOR through 67 for SZCZEGOLNE_WLASCIWOSCI. The order of declarations here
 * therefore has no effect, but the column numbers in ImportData do. A cell with no value leaves
 * its property null.
 */
namespace ixraLio.objekty.online.Sara.ProduktyXLSX
{
    #region 


    public class ImportProduct
    {
        /// <summary>
        /// Column 0. A row whose cell here is blank ends the whole import, so every stored row has
        /// a non-blank value.
        /// </summary>
        public string IDENTYFIKATOR { get; set; }
        public string INDEKS { get; set; }
        /// <summary>
        /// nazwa towaru
        /// </summary>
        public string NAZWA { get; set; }
        /// <summary>
        /// nazwa towaru w języku angielskim
        /// </summary>
        public string ENG { get; set; }
        public string ROZMIAR_F_DLUGOSC_WKLADKI { get; set; }
        public string DO_WYCOFANIA { get; set; }
        /// <summary>
        /// przy cenie PLN
        /// </summary>
        public string PRZELEW_30_DNI_PLN { get; set; }
        public string CECHY_SZCZEGOLNE { get; set; }
        public string CHOLEWKA { get; set; }
        /// <summary>
        /// Column 9, kept as text so the digits are never handled as a number here.
        /// </summary>
        public string EAN { get; set; }
        public string GRAMATURA { get; set; }
        public string KAPTUR { get; set; }
        public string KATEGORIA_RODZAJ { get; set; }
        public string KATEGORIA_NAZWA { get; set; }
        public string KIESZENIE { get; set; }
        public string KLASA_OCHRONY { get; set; }
        public string KOD_KOLORU_WIODACEGO { get; set; }
        public string KOD_KOLORU_DODATKOWEGO { get; set; }
        public string KOD_MODELU { get; set; }
        public string KOD_PCN { get; set; }
        public string KOLEKCJA_NAZWA { get; set; }
        public string KURCZLIWOSC { get; set; }
        public string MATERIAL_POWLOKA { get; set; }
        public string MATERIAL_PODESZWY { get; set; }
        public string MATERIALY { get; set; }
        public string MODEL_NAZWA { get; set; }
        public string NAZWA_KOLORU_DODATKOWEGO { get; set; }
        public string NAZWA_KOLORU_WIODACEGO { get; set; }
        public string NORMA { get; set; }
        public string OCHRONA_PRZED_POSLIZGIEM { get; set; }
        public string OCHRONA_PRZED_PRZEBICIEM { get; set; }
        /// <summary>
        /// przy cenie PLN
        /// </summary>
        public string POBRANIE_PLN { get; set; }
        public string PODNOSEK { get; set; }
        public string POZOSTALE_WYMAGANIA_PODESZWY { get; set; }
        /// <summary>
        /// przy cenie PLN
        /// </summary>
        public string PRZEDPLATA_PLN { get; set; }
        /// <summary>
        /// przy cenie PLN
        /// </summary>
        public string PRZELEW_14_DNI_PLN { get; set; }
        /// <summary>
        /// przy cenie PLN
        /// </summary>
        public string PRZELEW_3_DNI_PLN { get; set; }
        /// <summary>
        /// przy cenie PLN
        /// </summary>
        public string PRZELEW_90_DNI_PLN { get; set; }
        public string RODZAJ_OBUWIA { get; set; }
        public string ROZMIAR { get; set; }
        /// <summary>
        /// Columns 40 to 44 hold the lettered size measurements in A to E order; the F measurement
        /// sits apart at column 4.
        /// </summary>
        public string ROZMIAR_A_KLATKA { get; set; }
        public string ROZMIAR_B_PAS { get; set; }
        public string ROZMIAR_C_BIODRA { get; set; }
        public string ROZMIAR_D_WZROST { get; set; }
        public string ROZMIAR_E_KOLNIERZ { get; set; }
        public string ROZMIAROWKA { get; set; }
        public string SEZON { get; set; }
        /// <summary>
        /// Weights, like all other values, stay as raw text; units and decimal separators are
        /// whatever the sheet stores.
        /// </summary>
        public string WAGA_BRUTTO { get; set; }
        public string WAGA_NETTO { get; set; }
        public string ZASTOSOWANIE { get; set; }
        public string KRAJ_POCHODZENIA { get; set; }
        public string NAZWA_PCN { get; set; }
        public string CN { get; set; }
        public string WAGA_INTRASTAT { get; set; }
        public string ILOSC_SZTUK_W_WORKU { get; set; }
        public string ILOSC_SZTUK_W_KARTONIE { get; set; }
        public string ILOSC_W_KARTONIE { get; set; }
        /// <summary>
        /// przy cenie EUR
        /// </summary>
        public string EUR_PRZELEW_30_DNI { get; set; }
        /// <summary>
        /// przy cenie EUR
        /// </summary>
        public string EUR_PRZEDPLATA { get; set; }
        /// <summary>
        /// przy cenie EUR
        /// </summary>
        public string EUR_PRZELEW_14_DNI { get; set; }
        /// <summary>
        /// przy cenie EUR
        /// </summary>
        public string EUR_PRZELEW_3_DNI { get; set; }
        /// <summary>
        /// przy cenie EUR
        /// </summary>
        public string EUR_PRZELEW_90_DNI { get; set; }
        /// <summary>
        /// Columns 62 and 63; like every price here, stored without conversion to a number.
        /// </summary>
        public string CENNIK_B2C_NETTO_PLN { get; set; }
        public string CENNIK_B2C_BRUTTO_PLN { get; set; }
        /// <summary>
        /// przepis prania
        /// </summary>
        public string PRZEPIS_PRANIA { get; set; }
        public string DRZEWO_MERCE_KOD { get; set; }
        public string DRZEWO_MERCE_NAZWA { get; set; }
        /// <summary>
        /// Column 67, the last one ImportData reads; any column after it is ignored.
        /// </summary>
        public string SZCZEGOLNE_WLASCIWOSCI { get; set; }
    }

    #endregion 
}
