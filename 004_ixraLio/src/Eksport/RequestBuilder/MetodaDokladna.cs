/*
 * Describes one product for a detailed export request as a flat set of values: names and symbols,
 * VAT and unit, several price kinds, nine currency strings with nine net and nine gross price
 * levels, true/false flags, delivery and availability texts, meta tags, dimensions, extra fields
 * and shop login. Two generator methods turn a list of RequestBuilder_Variables into request data,
 * GenerujParametryPOST into one string and GenerujParametry into a list of SendHelper.Params; both
 * take czyString, which defaults to true.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.RequestBuilder
{
    internal interface MetodaDokladna
    {
        string p_Zrodlo { get; set; }

        string p_Nazwa { get; set; }

        /// <summary>
        /// Symbol
        /// </summary>
        string p_PN { get; set; }
        
        string p_PKWIU { get; set; }

        /// <summary>
        /// VAT is held as a string; p_VATSymbol further down is a separate string, so both exist
        /// side by side.
        /// </summary>
        string p_VAT { get; set; }

        string p_JM { get; set; }

        /// <summary>
        /// Money values are decimal, giving exact base-ten amounts; p_Cena, p_CenaPromo and
        /// p_CenaBrutto stand apart from the numbered Netto and Brutto levels below.
        /// </summary>
        decimal p_Cena { get; set; }
        decimal p_CenaPromo { get; set; }
        decimal p_CenaBrutto { get; set; }

        decimal p_Waga { get; set; }

        /// <summary>
        /// Nine currency strings, the first without a number, the same count as Netto1 to Netto9
        /// and Brutto1 to Brutto9.
        /// </summary>
        string p_Waluta { get; set; }
        string p_Waluta2 { get; set; }
        string p_Waluta3 { get; set; }
        string p_Waluta4 { get; set; }
        string p_Waluta5 { get; set; }
        string p_Waluta6 { get; set; }
        string p_Waluta7 { get; set; }
        string p_Waluta8 { get; set; }
        string p_Waluta9 { get; set; }

        string p_Producent { get; set; }

        string p_Opis { get; set; }

        string p_Skrot { get; set; }

        bool p_Widok { get; set; }

        bool p_Dostepny { get; set; }

        bool p_DostawaGratis { get; set; }

        bool p_Nowosc { get; set; }

        bool p_Start { get; set; }

        bool p_Promocja { get; set; }

        bool p_BestSeller { get; set; }

        bool p_Zapowiedz { get; set; }

        string p_KluczObcy { get; set; }

        string pro_KluczObcy { get; set; }

        bool imgUsun { get; set; }

        /// <summary>
        /// Quantity is decimal, so fractional amounts fit; p_Rezerwacja below is decimal too.
        /// </summary>
        decimal p_Ilosc { get; set; }

        decimal Netto1 { get; set; }
        decimal Netto2 { get; set; }
        decimal Netto3 { get; set; }
        decimal Netto4 { get; set; }
        decimal Netto5 { get; set; }
        decimal Netto6 { get; set; }
        decimal Netto7 { get; set; }
        decimal Netto8 { get; set; }
        decimal Netto9 { get; set; }

        decimal Brutto1 { get; set; }
        decimal Brutto2 { get; set; }
        decimal Brutto3 { get; set; }
        decimal Brutto4 { get; set; }
        decimal Brutto5 { get; set; }
        decimal Brutto6 { get; set; }
        decimal Brutto7 { get; set; }
        decimal Brutto8 { get; set; }
        decimal Brutto9 { get; set; }

        string Dostawa { get; set; }

        string paczkaSK { get; set; }

        string cechaNazwa { get; set; }

        string cechaNazwa2 { get; set; }

        string cechaWartosc { get; set; }

        string cechaWartosc2 { get; set; }

        string p_Dostawca { get; set; }

        string p_NumerDostawcy { get; set; }

        string p_Uwaga { get; set; }

        string p_KodKreskowy { get; set; }

        decimal p_CenaPromoBrutto { get; set; }

        string p_StatusDostepnosci { get; set; }

        string p_StatusDostepnosciId { get; set; }

        string p_Komplet { get; set; }

        string p_SposobDostawy { get; set; }

        string p_PlanowanaDostawa { get; set; }

        int p_Dystrybutor { get; set; }

        string dbName { get; set; }

        decimal p_CenaSRP { get; set; }
        decimal p_CenaSRPBrutto { get; set; }

        bool p_Wyprzedaz { get; set; }

        string p_WyborSpedytora { get; set; }

        /// <summary>
        /// The group has an int id here and a string name in p_Grupa, two separate values.
        /// </summary>
        int p_GrupaId { get; set; }

        string p_Grupa { get; set; }

        decimal p_CenaPromoHurt { get; set; }

        decimal p_CenaPromoHurtBrutto { get; set; }

        /// <summary>
        /// Promotion dates are strings, here and in p_DataPromocjiHurt, so their text format is
        /// left to implementers.
        /// </summary>
        string p_DataPromocji { get; set; }

        string p_MinOrder { get; set; }

        bool p_Negocjuj { get; set; }

        bool p_UsunGradacje { get; set; }

        string p_SymbolRodzica { get; set; }

        string MetaKeywords { get; set; }
        string MetaDescription { get; set; }
        string MetaTitle { get; set; }
        string MetaTag { get; set; }

        /// <summary>
        /// Availability time and its two type values are all strings; no numeric range is enforced
        /// here.
        /// </summary>
        string p_CzasDostepnosci { get; set; }
        string p_CzasDostepnosciTypJest { get; set; }
        string p_CzasDostepnosciTypNieMa { get; set; }

        decimal p_Rezerwacja { get; set; }
        string p_Flaga { get; set; }
        string p_FlagaWartosc { get; set; }


        string p_DataPromocjiHurt { get; set; }
        string p_VATSymbol { get; set; }
        bool p_PromocjaHurt { get; set; }


        /// <summary>
        /// Jeżeli TRUE to zostaje symbol jak jest to zamieniane jest na id (Np. Cechy)
        /// </summary>
        bool symbolToId { get; set; }

        decimal p_CenaZakupu { get; set; }

        /// <summary>
        /// Login do autoryzacji do sklepu
        /// </summary>
        string auth_user { get; set; }

        /// <summary>
        /// Hasło do autoryzacji do sklepu
        /// </summary>
        string auth_pwd { get; set; }

        bool p_bezPromocji { get; set; }
        bool p_czyMaAtrybuty { get; set; }

        /// <summary>
        /// p_Aplikacja is an int, the same type as IGetDane.AplikacjaID.
        /// </summary>
        int p_Aplikacja { get; set; }

        string p_Url { get; set; }

        decimal p_Wysokosc { get; set; }
        decimal p_Szerokosc { get; set; }
        decimal p_Glebokosc { get; set; }

        /// <summary>
        /// p_MetodaAktualizacji, CoAktualizowac, symbolToId, auth_user, auth_pwd, p_bezPromocji,
        /// p_Aplikacja, dbName, DebugMode and NowaMetodaCzasDostepnosci appear in MetodaSzybka with
        /// the same names and types; the price-kind list is p_Prices here but Prices there.
        /// </summary>
        int p_MetodaAktualizacji { get; set; }

        string CoAktualizowac { get; set; }

        string Languages { get; set; }

        string Notes { get; set; }

        /// <summary>
        /// '1,2,3,4' 1 - 1 progi cenowe; 2 - 2 progi cenowe; 3 - grupy towarowe, 4 - goracy produkt, 5 - opinie
        /// </summary>
        string p_Prices { get; set; }

        /// <summary>
        /// Magazyny ERP powiązane z magazynami sklepu, wpisujemy String, ponieważ istnieje większa wygoda, nie jest to 100&% śmieci to nie powinienem wysuwać tego w wejścia;
        /// Odredukowałem użycie tego w tej klasie więc nie używajcie
        /// </summary>
        string magazyny { get; set; }



        /// <summary>
        /// Tryb DEBUG przez niego zwracane informacje nie są ciągle odświeżane ale możemy ctrl+c zrobić z tablicy i je porównać
        /// </summary>
        bool DebugMode { get; set; }

        bool NowaMetodaCzasDostepnosci { get; set; }

        /// <summary>
        /// Location and four numbered extra fields are free strings.
        /// </summary>
        string Lokalizacja { get; set; }
        string PoleDodatkowe1 { get; set; }
        string PoleDodatkowe2 { get; set; }
        string PoleDodatkowe3 { get; set; }
        string PoleDodatkowe4 { get; set; }


        /// <summary>
        /// Gabait Odzież
        /// </summary>
        string p_Gabaryt { get; set; }

        /// <summary>
        /// Returns the request as a single string; czyString defaults to true when omitted.
        /// </summary>
        string GenerujParametryPOST(List<RequestBuilder_Variables> TypO, bool czyString = true);
        /// <summary>
        /// Takes the same arguments as GenerujParametryPOST but returns a list of SendHelper.Params
        /// instead of one string.
        /// </summary>
        List<SendHelper.Params> GenerujParametry(List<RequestBuilder_Variables> TypO, bool czyString = true);
    }
}
