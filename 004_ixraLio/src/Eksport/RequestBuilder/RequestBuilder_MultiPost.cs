/*
 * Turns the public properties of a RequestBuilder instance into request parameters, choosing which
 * ones by a list of RequestBuilder_Variables. The caller fills the properties, picks a list such
 * as WebserwisDokladna or WebserwisSzybka and passes it either to GenerujParametry, which yields
 * SendHelper.Params pairs, or to GenerujParametryPOST, which yields a URL-encoded body like
 * a=1&b=2. Both paths match list entries to properties by exact name through reflection and read
 * each value as text. SwitchVariables then rewrites booleans to "on"/"" or "1"/"0" as the entry's
 * flags ask, and each value is sent under the entry's value as the parameter name. A value that is
 * null or fails to convert is sent as an empty string rather than stopping the build.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Emit;
using System.Text;
using System.Web;

namespace ixraLio.Eksport.RequestBuilder
{
    /// <summary>
    /// Holds the values of one request as public auto-properties with no validation or defaults. An
    /// unset string goes out as empty text, an unset number as "0", and an unset bool as "", "0" or
    /// "False", depending on the flags of the matching list entry.
    /// </summary>
    internal class RequestBuilder : MetodaDokladna, MetodaSzybka
    {
        /// <summary>
        /// A property is emitted only if its exact, case-sensitive name appears as an entry name in
        /// the chosen list. Int values are written with ToString, so 5 becomes "5".
        /// </summary>
        public int p_Dystrybutor { get; set; }
        public string p_Zrodlo { get; set; }
        public string p_Nazwa { get; set; }
        public string p_PN { get; set; }
        public string p_PKWIU { get; set; }
        public string p_VAT { get; set; }
        public string p_JM { get; set; }
        /// <summary>
        /// Decimals become text through ToString under the current thread culture, so 12.5 may go
        /// out as "12,5" or "12.5" depending on that culture. The list entries do not change this.
        /// </summary>
        public decimal p_Cena { get; set; }
        public decimal p_CenaPromo { get; set; }
        /// <summary>
        /// No entry in WebserwisDokladna or WebserwisSzybka names this property, so those lists
        /// never send it.
        /// </summary>
        public decimal p_CenaBrutto { get; set; }
        public decimal p_Waga { get; set; }
        public string p_Waluta { get; set; }
        public string p_Waluta2 { get; set; }
        public string p_Waluta3 { get; set; }
        public string p_Waluta4 { get; set; }
        public string p_Waluta5 { get; set; }
        public string p_Waluta6 { get; set; }
        public string p_Waluta7 { get; set; }
        public string p_Waluta8 { get; set; }
        public string p_Waluta9 { get; set; }
        public string p_Producent { get; set; }
        public string p_Opis { get; set; }
        public string p_Skrot { get; set; }
        /// <summary>
        /// Flagged switchBoolToOn in WebserwisDokladna. True goes out as "on" and false as an empty
        /// value, while the parameter name is still sent.
        /// </summary>
        public bool p_Widok { get; set; }
        public bool p_Dostepny { get; set; }
        public bool p_DostawaGratis { get; set; }
        public bool p_Nowosc { get; set; }
        public bool p_Start { get; set; }
        public bool p_Promocja { get; set; }
        public bool p_BestSeller { get; set; }
        public bool p_Zapowiedz { get; set; }
        public string p_KluczObcy { get; set; }
        public string pro_KluczObcy { get; set; }
        /// <summary>
        /// Flagged switchBoolToBinary in WebserwisDokladna, so it goes out as "1" or "0".
        /// </summary>
        public bool imgUsun { get; set; }
        public decimal p_Ilosc { get; set; }
        public decimal Netto1 { get; set; }
        public decimal Netto2 { get; set; }
        public decimal Netto3 { get; set; }
        public decimal Netto4 { get; set; }
        public decimal Netto5 { get; set; }
        public decimal Netto6 { get; set; }
        public decimal Netto7 { get; set; }
        public decimal Netto8 { get; set; }
        public decimal Netto9 { get; set; }
        public decimal Brutto1 { get; set; }
        public decimal Brutto2 { get; set; }
        public decimal Brutto3 { get; set; }
        public decimal Brutto4 { get; set; }
        public decimal Brutto5 { get; set; }
        public decimal Brutto6 { get; set; }
        public decimal Brutto7 { get; set; }
        public decimal Brutto8 { get; set; }
        public decimal Brutto9 { get; set; }
        public string Dostawa { get; set; }
        public string paczkaSK { get; set; }
        public string cechaNazwa { get; set; }
        public string cechaNazwa2 { get; set; }
        public string cechaWartosc { get; set; }
        public string cechaWartosc2 { get; set; }
        public string p_Dostawca { get; set; }
        public string p_NumerDostawcy { get; set; }
        public string p_Uwaga { get; set; }
        public string p_KodKreskowy { get; set; }
        public decimal p_CenaPromoBrutto { get; set; }
        public string p_StatusDostepnosci { get; set; }
        public string p_StatusDostepnosciId { get; set; }
        public string p_Komplet { get; set; }
        public string p_SposobDostawy { get; set; }
        public string dbName { get; set; }
        public decimal p_CenaSRP { get; set; }
        public decimal p_CenaSRPBrutto { get; set; }
        public bool p_Wyprzedaz { get; set; }
        public string p_WyborSpedytora { get; set; }
        public int p_GrupaId { get; set; }
        public string p_Grupa { get; set; }
        public decimal p_CenaPromoHurt { get; set; }
        public decimal p_CenaPromoHurtBrutto { get; set; }
        public string p_DataPromocji { get; set; }
        public string p_MinOrder { get; set; }
        public bool p_Negocjuj { get; set; }
        public bool p_UsunGradacje { get; set; }
        public string p_SymbolRodzica { get; set; }
        public string MetaKeywords { get; set; }
        public string MetaDescription { get; set; }
        public string MetaTitle { get; set; }
        public string MetaTag { get; set; }
        public string p_CzasDostepnosci { get; set; }
        public string p_CzasDostepnosciTypJest { get; set; }
        public string p_CzasDostepnosciTypNieMa { get; set; }
        public decimal p_Rezerwacja { get; set; }
        public string p_Flaga { get; set; }
        public string p_FlagaWartosc { get; set; }
        public string p_DataPromocjiHurt { get; set; }
        public string p_VATSymbol { get; set; }
        public bool p_PromocjaHurt { get; set; }
        public bool symbolToId { get; set; }
        public decimal p_CenaZakupu { get; set; }
        /// <summary>
        /// The credentials travel as ordinary parameters in both lists. In the form body their
        /// values are URL-encoded like any other field.
        /// </summary>
        public string auth_user { get; set; }
        public string auth_pwd { get; set; }
        public bool p_bezPromocji { get; set; }
        public bool p_czyMaAtrybuty { get; set; }
        public int p_Aplikacja { get; set; }
        /// <summary>
        /// Only WebserwisSzybka lists this property.
        /// </summary>
        public int p_MetodaAktualizacji { get; set; }
        public string p_Url { get; set; }
        public decimal p_Wysokosc { get; set; }
        public decimal p_Szerokosc { get; set; }
        public decimal p_Glebokosc { get; set; }
        public string CoAktualizowac { get; set; }
        /// <summary>
        /// WebserwisDokladna sends this property, while WebserwisSzybka sends Prices instead. Each
        /// goes out under its own name.
        /// </summary>
        public string p_Prices { get; set; }
        public string magazyny { get; set; }
        public string Languages { get; set; }
        public string Notes { get; set; }
        public string Lokalizacja { get; set; }
        public string PoleDodatkowe1 { get; set; }
        public string PoleDodatkowe2 { get; set; }
        public string PoleDodatkowe3 { get; set; }
        public string PoleDodatkowe4 { get; set; }
        public string p_PlanowanaDostawa { get; set; }
        public string p_Gabaryt { get; set; }
        /// <summary>
        /// Only WebserwisSzybka lists it, as a 1/0 flag.
        /// </summary>
        public bool tylkoStan { get; set; }
        /// <summary>
        /// Only WebserwisSzybka lists paczka, whereas paczkaSK appears in both lists.
        /// </summary>
        public string paczka { get; set; }
        public string Prices { get; set; }
        /// <summary>
        /// Both lists send this as "1" or "0".
        /// </summary>
        public bool DebugMode { get; set; }
        public bool NowaMetodaCzasDostepnosci { get; set; }

        // tworzy string
        public string GenerujParametryPOST()
        {
            // This overload builds nothing and always returns an empty string. The list-based
            // overload below produces the real body.
            return "";
        }

        public string GenerujParametryPOST(List<RequestBuilder_Variables> TypO, bool czyString = true)
        {
            // Builds the body in two passes: ReflectionGeneratorString reads and converts the
            // matched properties, then generatePOST joins them into name=value pairs separated by
            // '&'. With an empty list, or one whose names match no property, the result is an
            // empty string.
            return generatePOST(ReflectionGeneratorString(TypO));
        }

        // tworzy liste
        public List<SendHelper.Params> GenerujParametry(List<RequestBuilder_Variables> TypO, bool czyString = true)
        {
           // Returns the pairs unencoded, unlike GenerujParametryPOST, so any escaping is left to
           // whoever sends them.
           return ReflectionGenerator(TypO);
        }
        /// <summary>
        /// Each result element pairs the entry's value, used as the wire name, with the converted
        /// property text. An entry whose name matches no property yields nothing, and an entry
        /// listed twice yields two pairs.
        /// </summary>
        private List<SendHelper.Params> ReflectionGenerator(List<RequestBuilder_Variables> input)
        {
           List<SendHelper.Params> result = new List<SendHelper.Params>();

            // Enumerable.Join is an inner join on property name and entry name using ordinal
            // string equality. It yields results in the order of the outer sequence, so the output
            // follows the order in which reflection returns the properties, not the order of the
            // list.
            var odpowiedz = GetType().GetProperties().ToList().Join(input, s => s.Name.ToString(), t => t.name.ToString(), (s, t) => new { field = s, localName = t }).ToList();
            foreach(var o in odpowiedz)
            {
                 try
                {
                    string staticValue = string.Empty;
                    // Null is checked first because ToString on a null value would throw. A null
                    // p_Nazwa therefore reaches SwitchVariables as an empty string.
                    if(o.field.GetValue(this, null) != null)
                    {
                        staticValue = o.field.GetValue(this, null).ToString();
                    }
                    // The parameter name comes from the entry's value, not its name, so an entry
                    // could rename a property on the wire. In WebserwisDokladna and
                    // WebserwisSzybka the two are equal in every entry.
                    result.Add(new SendHelper.Params() { paramName = o.localName.value.ToString(), paramValue = SwitchVariables(o.localName.switchBoolToOn, o.localName.switchBoolToBinary, staticValue) });
                }
                catch (Exception)
                {
                    // Any exception while reading or converting the property still emits the
                    // parameter, with an empty value, so one failing field does not drop the
                    // others.
                    result.Add(new SendHelper.Params() { paramName = o.localName.value.ToString(), paramValue = string.Empty });
                }
            }
            return result;
        }
        /// <summary>
        /// Uses the same matching as ReflectionGenerator but reuses RequestBuilder_Variables for
        /// the output. Here name holds the wire name and value the converted text, which is the
        /// shape generatePOST reads.
        /// </summary>
        private List<RequestBuilder_Variables> ReflectionGeneratorString(List<RequestBuilder_Variables> input)
        {
            List<RequestBuilder_Variables> result = new List<RequestBuilder_Variables>();

             var odpowiedz = GetType().GetProperties().ToList().Join(input, s => s.Name.ToString(), t => t.name.ToString(), (s, t) => new { field = s, localName = t }).ToList();
            foreach (var o in odpowiedz)
            {
                try
                {
                    // There is no null check here. A null property makes ToString throw a
                    // NullReferenceException, which the catch below turns into an empty value,
                    // giving the same result as the explicit check in ReflectionGenerator.
                    result.Add(new RequestBuilder_Variables() { name = o.localName.value.ToString(), value = SwitchVariables(o.localName.switchBoolToOn, o.localName.switchBoolToBinary, o.field.GetValue(this, null).ToString()) });
                }
                catch
                {
                    // Keeps the parameter in the body with an empty value, so a null p_Opis yields
                    // "p_Opis=" in the output.
                    result.Add(new RequestBuilder_Variables() { name = o.localName.value.ToString(), value = string.Empty });
                }
            }
            return result;
        }

        /// <summary>
        /// Concatenates the pairs in list order. Only the values are URL-encoded; the names are
        /// appended as they are.
        /// </summary>
        private string generatePOST(List<RequestBuilder_Variables> Reflection)
        {
            StringBuilder postString = new StringBuilder();
            foreach(var v in Reflection)
            {
                // The first element is found by reference comparison with Reflection.First(), and
                // only it is written without a leading '&'. For [p_Nazwa="Ala ma", p_Ilosc="3"]
                // the result is p_Nazwa=Ala+ma&p_Ilosc=3. An empty list never reaches First,
                // because the loop body does not run.
                if(Reflection.First() == v)
                {
                    // HttpUtility.UrlEncode turns spaces into '+' and reserved characters into %xx
                    // escapes, so an '&' inside a value becomes %26 rather than starting a new
                    // pair.
                    postString.Append(string.Format("{0}=", v.name)).Append(HttpUtility.UrlEncode(v.value));
                }
                else
                {
                    postString.Append(string.Format("&{0}=", v.name)).Append(HttpUtility.UrlEncode(v.value));
                }
            }

            // Returns an empty string when the list is empty.
            return postString.ToString();
        }

        /// <summary>
        /// Converts a property's text according to the entry's flags. switchBoolToOn is checked
        /// first and wins if both flags are set, then switchBoolToBinary; otherwise the text passes
        /// through unchanged.
        /// </summary>
        private string SwitchVariables(bool switchBoolToOn, bool switchBoolToBinary, string value)
        {
            try
            {
                if (switchBoolToOn)
                {
                    // Lowercasing is needed because bool.ToString gives "True" or "False". True
                    // becomes "on", and anything else, including "False" or empty text, becomes an
                    // empty string.
                    return value.ToLower() == "true" ? "on" : "";
                }
                else if (switchBoolToBinary)
                {
                    // Same test but two-valued: "True" gives "1", and everything else, including
                    // an empty value from a null property, gives "0".
                    return value.ToLower() == "true" ? "1" : "0";
                }
                else
                {
                    // Unflagged values, such as strings, numbers or a bool without a flag, are
                    // returned as the text produced by ToString.
                    return value;
                }
            }
            catch
            {
                // A null value makes ToLower throw on the flagged paths, and this catch turns that
                // into an empty string.
                return string.Empty;
            }
        }
    }

    /// <summary>
    /// Describes one selectable parameter: name is matched against a RequestBuilder property, value
    /// is the parameter name to send, and the two flags choose the boolean conversion in
    /// SwitchVariables. After ReflectionGeneratorString, the same type carries the wire name in
    /// name and the converted text in value.
    /// </summary>
    internal class RequestBuilder_Variables
    {
        /// <summary>
        /// Must equal a RequestBuilder property name exactly, including case, or the entry is
        /// silently skipped.
        /// </summary>
        public string name { get; set; }
        public string value { get; set; }
        /// <summary>
        /// When true, a boolean is sent as "on" or as an empty value, the same form an HTML
        /// checkbox submits.
        /// </summary>
        public bool switchBoolToOn { get; set; }
        /// <summary>
        /// Applies only when switchBoolToOn is false, and makes a boolean go out as "1" or "0".
        /// </summary>
        public bool switchBoolToBinary { get; set; }

        /// <summary>
        /// Builds the full parameter set as a new list on each call, so changing the returned list
        /// does not affect later calls. Most boolean entries use the "on" form. imgUsun,
        /// p_bezPromocji, p_UsunGradacje, symbolToId, p_czyMaAtrybuty, DebugMode and
        /// NowaMetodaCzasDostepnosci use 1/0. p_CenaBrutto, p_MetodaAktualizacji, tylkoStan, paczka
        /// and Prices are not in this list.
        /// </summary>
        public static List<RequestBuilder_Variables> WebserwisDokladna()
        {
            return new List<RequestBuilder_Variables>()
            {
                new RequestBuilder_Variables() { name = "p_Dystrybutor", value = "p_Dystrybutor" },
                new RequestBuilder_Variables() { name = "p_Zrodlo", value = "p_Zrodlo"},
                new RequestBuilder_Variables() { name = "p_Nazwa", value = "p_Nazwa"},
                new RequestBuilder_Variables() { name = "p_PN", value = "p_PN"},
                new RequestBuilder_Variables() { name = "p_PKWIU", value = "p_PKWIU"},
                new RequestBuilder_Variables() { name = "p_VAT", value = "p_VAT"},
                new RequestBuilder_Variables() { name = "p_JM", value = "p_JM"},
                new RequestBuilder_Variables() { name = "p_Cena", value = "p_Cena"},
                new RequestBuilder_Variables() { name = "p_CenaPromo", value = "p_CenaPromo"},
                new RequestBuilder_Variables() { name = "p_Waga", value = "p_Waga"},
                new RequestBuilder_Variables() { name = "p_Waluta", value = "p_Waluta"},
                new RequestBuilder_Variables() { name = "p_Waluta2", value = "p_Waluta2"},
                new RequestBuilder_Variables() { name = "p_Waluta3", value ="p_Waluta3"},
                new RequestBuilder_Variables() { name = "p_Waluta4", value ="p_Waluta4"},
                new RequestBuilder_Variables() { name = "p_Waluta5", value ="p_Waluta5"},
                new RequestBuilder_Variables() { name = "p_Waluta6", value ="p_Waluta6"},
                new RequestBuilder_Variables() { name = "p_Waluta7", value ="p_Waluta7"},
                new RequestBuilder_Variables() { name = "p_Waluta8", value ="p_Waluta8"},
                new RequestBuilder_Variables() { name = "p_Waluta9", value = "p_Waluta9"},
                new RequestBuilder_Variables() { name = "p_Producent", value = "p_Producent"},
                new RequestBuilder_Variables() { name = "p_Opis", value = "p_Opis"},
                new RequestBuilder_Variables() { name = "p_Skrot", value = "p_Skrot"},
                new RequestBuilder_Variables() { name = "p_Url", value = "p_Url"},
                new RequestBuilder_Variables() { name = "p_Wysokosc", value = "p_Wysokosc" },
                new RequestBuilder_Variables() { name = "p_Szerokosc", value = "p_Szerokosc" },
                new RequestBuilder_Variables() { name = "p_Glebokosc", value = "p_Glebokosc" },
                new RequestBuilder_Variables() { name = "p_Widok", value = "p_Widok", switchBoolToOn = true},
                new RequestBuilder_Variables() { name = "p_Dostepny", value = "p_Dostepny", switchBoolToOn = true},
                new RequestBuilder_Variables() { name = "p_DostawaGratis", value = "p_DostawaGratis", switchBoolToOn = true},
                new RequestBuilder_Variables() { name = "p_Nowosc", value = "p_Nowosc", switchBoolToOn = true},
                new RequestBuilder_Variables() { name = "p_Start", value = "p_Start", switchBoolToOn = true},
                new RequestBuilder_Variables() { name = "p_Promocja", value = "p_Promocja", switchBoolToOn = true},
                new RequestBuilder_Variables() { name = "p_bezPromocji", value = "p_bezPromocji", switchBoolToBinary = true},
                new RequestBuilder_Variables() { name = "p_BestSeller", value = "p_BestSeller", switchBoolToOn = true},
                new RequestBuilder_Variables() { name = "p_Zapowiedz", value = "p_Zapowiedz", switchBoolToOn = true},
                new RequestBuilder_Variables() { name = "p_KluczObcy", value = "p_KluczObcy"},
                new RequestBuilder_Variables() { name = "pro_KluczObcy", value = "pro_KluczObcy"},
                new RequestBuilder_Variables() { name = "imgUsun", value = "imgUsun", switchBoolToBinary = true},
                new RequestBuilder_Variables() { name = "p_Ilosc", value = "p_Ilosc"},
                new RequestBuilder_Variables() { name = "Netto1", value = "Netto1" },
                new RequestBuilder_Variables() { name = "Netto2", value = "Netto2" },
                new RequestBuilder_Variables() { name = "Netto3", value = "Netto3" },
                new RequestBuilder_Variables() { name = "Netto4", value = "Netto4" },
                new RequestBuilder_Variables() { name = "Netto5", value = "Netto5" },
                new RequestBuilder_Variables() { name = "Netto6", value = "Netto6" },
                new RequestBuilder_Variables() { name = "Netto7", value = "Netto7" },
                new RequestBuilder_Variables() { name = "Netto8", value = "Netto8" },
                new RequestBuilder_Variables() { name = "Netto9", value = "Netto9" },
                new RequestBuilder_Variables() { name = "Brutto1", value = "Brutto1" },
                new RequestBuilder_Variables() { name = "Brutto2", value = "Brutto2" },
                new RequestBuilder_Variables() { name = "Brutto3", value = "Brutto3" },
                new RequestBuilder_Variables() { name = "Brutto4", value = "Brutto4" },
                new RequestBuilder_Variables() { name = "Brutto5", value = "Brutto5" },
                new RequestBuilder_Variables() { name = "Brutto6", value = "Brutto6" },
                new RequestBuilder_Variables() { name = "Brutto7", value = "Brutto7" },
                new RequestBuilder_Variables() { name = "Brutto8", value = "Brutto8" },
                new RequestBuilder_Variables() { name = "Brutto9", value = "Brutto9" },
                new RequestBuilder_Variables() { name = "Dostawa", value = "Dostawa"},
                new RequestBuilder_Variables() { name = "paczkaSK", value = "paczkaSK"},
                new RequestBuilder_Variables() { name = "cechaNazwa", value = "cechaNazwa"},
                new RequestBuilder_Variables() { name = "cechaNazwa2", value = "cechaNazwa2"},
                new RequestBuilder_Variables() { name = "cechaWartosc", value = "cechaWartosc"},
                new RequestBuilder_Variables() { name = "cechaWartosc2", value = "cechaWartosc2"},
                new RequestBuilder_Variables() { name = "p_Dostawca", value = "p_Dostawca"},
                new RequestBuilder_Variables() { name = "p_NumerDostawcy", value = "p_NumerDostawcy"},
                new RequestBuilder_Variables() { name = "p_Uwaga", value = "p_Uwaga"},
                new RequestBuilder_Variables() { name = "p_KodKreskowy", value = "p_KodKreskowy" },
                new RequestBuilder_Variables() { name = "p_CenaPromoBrutto", value = "p_CenaPromoBrutto" },
                new RequestBuilder_Variables() { name = "p_StatusDostepnosci", value = "p_StatusDostepnosci" },
                new RequestBuilder_Variables() { name = "p_StatusDostepnosciId", value = "p_StatusDostepnosciId" },
                new RequestBuilder_Variables() { name = "p_Komplet", value = "p_Komplet" },
                new RequestBuilder_Variables() { name = "dbName", value = "dbName" },
                new RequestBuilder_Variables() { name = "p_CenaSRP", value = "p_CenaSRP"},
                new RequestBuilder_Variables() { name = "p_CenaSRPBrutto", value ="p_CenaSRPBrutto" },
                new RequestBuilder_Variables() { name = "p_Wyprzedaz", value = "p_Wyprzedaz", switchBoolToOn = true},
                new RequestBuilder_Variables() { name = "p_WyborSpedytora", value = "p_WyborSpedytora"},
                new RequestBuilder_Variables() { name = "p_GrupaId", value = "p_GrupaId" },
                new RequestBuilder_Variables() { name = "p_Grupa", value = "p_Grupa" },
                new RequestBuilder_Variables() { name = "p_CenaPromoHurt", value = "p_CenaPromoHurt" },
                new RequestBuilder_Variables() { name = "p_CenaPromoHurtBrutto", value = "p_CenaPromoHurtBrutto" },
                new RequestBuilder_Variables() { name = "p_DataPromocji", value = "p_DataPromocji" },
                new RequestBuilder_Variables() { name = "p_MinOrder", value = "p_MinOrder" },
                new RequestBuilder_Variables() { name = "p_Negocjuj", value = "p_Negocjuj", switchBoolToOn = true},
                new RequestBuilder_Variables() { name = "p_UsunGradacje", value = "p_UsunGradacje" , switchBoolToBinary = true},
                new RequestBuilder_Variables() { name = "p_SymbolRodzica", value = "p_SymbolRodzica" },
                new RequestBuilder_Variables() { name = "MetaKeywords", value = "MetaKeywords" },
                new RequestBuilder_Variables() { name = "MetaDescription", value = "MetaDescription" },
                new RequestBuilder_Variables() { name = "MetaTitle", value = "MetaTitle" },
                new RequestBuilder_Variables() { name = "MetaTag", value = "MetaTag" },
                new RequestBuilder_Variables() { name = "p_CzasDostepnosci", value = "p_CzasDostepnosci" },
                new RequestBuilder_Variables() { name = "p_Rezerwacja", value = "p_Rezerwacja" },
                new RequestBuilder_Variables() { name = "p_Flaga", value = "p_Flaga" },
                new RequestBuilder_Variables() { name = "p_FlagaWartosc", value = "p_FlagaWartosc" },
                new RequestBuilder_Variables() { name = "p_DataPromocjiHurt", value = "p_DataPromocjiHurt" },
                new RequestBuilder_Variables() { name = "p_VATSymbol", value = "p_VATSymbol" },
                new RequestBuilder_Variables() { name = "p_PromocjaHurt", value = "p_PromocjaHurt" , switchBoolToOn = true},
                new RequestBuilder_Variables() { name = "symbolToId", value = "symbolToId", switchBoolToBinary = true},
                new RequestBuilder_Variables() { name = "p_CenaZakupu", value = "p_CenaZakupu" },
                new RequestBuilder_Variables() { name = "auth_user", value = "auth_user" },
                new RequestBuilder_Variables() { name = "auth_pwd", value = "auth_pwd" },
                new RequestBuilder_Variables() { name = "p_czyMaAtrybuty", value = "p_czyMaAtrybuty" , switchBoolToBinary = true},
                new RequestBuilder_Variables() { name = "p_Aplikacja", value = "p_Aplikacja" },
                new RequestBuilder_Variables() { name = "CoAktualizowac", value = "CoAktualizowac" },
                new RequestBuilder_Variables() { name = "p_Prices", value = "p_Prices" },
                new RequestBuilder_Variables() { name = "magazyny", value = "magazyny" },
                new RequestBuilder_Variables() { name = "Languages", value = "Languages" },
                new RequestBuilder_Variables() { name = "Notes", value = "Notes" },
                new RequestBuilder_Variables() { name = "p_SposobDostawy", value = "p_SposobDostawy" },
                new RequestBuilder_Variables() { name = "DebugMode", value = "DebugMode" , switchBoolToBinary = true},
                new RequestBuilder_Variables() { name = "Lokalizacja", value = "Lokalizacja" },
                new RequestBuilder_Variables() { name = "p_PlanowanaDostawa", value = "p_PlanowanaDostawa" },
                new RequestBuilder_Variables() { name = "PoleDodatkowe1", value = "PoleDodatkowe1" },
                new RequestBuilder_Variables() { name = "PoleDodatkowe2", value = "PoleDodatkowe2" },
                new RequestBuilder_Variables() { name = "PoleDodatkowe3", value = "PoleDodatkowe3" },
                new RequestBuilder_Variables() { name = "PoleDodatkowe4", value = "PoleDodatkowe4" },
                new RequestBuilder_Variables() { name = "p_Gabaryt", value = "p_Gabaryt" },
                new RequestBuilder_Variables() { name = "NowaMetodaCzasDostepnosci", value = "NowaMetodaCzasDostepnosci" , switchBoolToBinary = true},
                new RequestBuilder_Variables() { name = "p_CzasDostepnosciTypJest", value = "p_CzasDostepnosciTypJest" },
                new RequestBuilder_Variables() { name = "p_CzasDostepnosciTypNieMa", value = "p_CzasDostepnosciTypNieMa" },

            };
        }

        /// <summary>
        /// Builds the smaller parameter set of 15 entries, again as a new list on each call. Every
        /// boolean in it is sent as 1/0. It carries tylkoStan, paczka, p_MetodaAktualizacji and
        /// Prices, which WebserwisDokladna does not.
        /// </summary>
        public static List<RequestBuilder_Variables> WebserwisSzybka()
        {
            return new List<RequestBuilder_Variables>()
            {
                new RequestBuilder_Variables() { name = "p_Zrodlo", value = "p_Zrodlo"},
                new RequestBuilder_Variables() { name = "paczkaSK", value = "paczkaSK"},
                new RequestBuilder_Variables() { name = "tylkoStan", value = "tylkoStan" , switchBoolToBinary = true},
                new RequestBuilder_Variables() { name = "dbName", value = "dbName"},
                new RequestBuilder_Variables() { name = "symbolToId", value = "symbolToId", switchBoolToBinary = true},
                new RequestBuilder_Variables() { name = "paczka", value = "paczka"},
                new RequestBuilder_Variables() { name = "auth_user", value = "auth_user"},
                new RequestBuilder_Variables() { name = "auth_pwd", value = "auth_pwd"},
                new RequestBuilder_Variables() { name = "p_bezPromocji", value = "p_bezPromocji" , switchBoolToBinary = true},
                new RequestBuilder_Variables() { name = "p_MetodaAktualizacji", value = "p_MetodaAktualizacji" },
                new RequestBuilder_Variables() { name = "p_Aplikacja", value = "p_Aplikacja" },
                new RequestBuilder_Variables() { name = "CoAktualizowac", value = "CoAktualizowac" },
                new RequestBuilder_Variables() { name = "Prices", value = "Prices"},
                new RequestBuilder_Variables() { name = "DebugMode", value = "DebugMode" , switchBoolToBinary = true},
                new RequestBuilder_Variables() { name = "NowaMetodaCzasDostepnosci", value = "NowaMetodaCzasDostepnosci" , switchBoolToBinary = true},
            };
        }

    }
}
