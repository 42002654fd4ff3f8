/*
 * Describes one Maxim product in the JSON feed and its nested parts as plain Json.NET targets.
 * Child is the value type of the top-level object MaximConnector reads; each Child carries
 * Warianty, which in turn hold Skladniki, Cenniki and Zdjecia. Most fields are strings, so JSON
 * numbers and booleans arriving there are converted to text. The few int fields are strict and
 * fail the read on non-numeric or null values.
 */
namespace ixraLio.objekty.online.Maxim.ProductsJSON
{
    public class Rootobject
    {
        public Child[] row { get; set; }
    }

    /// <summary>
    /// Nowosc, Waga, Vat and the other flag and value fields are strings here, so a JSON true
    /// arrives as "True" and 23 as "23".
    /// </summary>
    public class Child
    {
        public string IdTW { get; set; }
        public string Aktywny { get; set; }
        public string Kod { get; set; }
        public string KodKreskowy { get; set; }
        public string Nazwa { get; set; }
        public string NazwaAlternatywna { get; set; }
        public string Waga { get; set; }
        public string Srednica { get; set; }
        public string Pojemnosc { get; set; }
        public string Wysokosc { get; set; }
        public string Nowosc { get; set; }
        public string Bestseller { get; set; }
        public string Wyprzedaz { get; set; }
        public string NaZamowienie { get; set; }
        public string DoWyczerpaniaZapasow { get; set; }
        public string ZaktualizowanoData { get; set; }
        public string RodzajWariantu { get; set; }
        public string JM { get; set; }
        public string Typ { get; set; }
        public string Bezdruk { get; set; }
        public string Vat { get; set; }
        public string Rodzaj { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// Typed as object, so Json.NET keeps whatever arrives as a JObject, JArray or primitive
        /// value for the caller to inspect.
        /// </summary>
        public object Opisy { get; set; }
        /// <summary>
        /// The converter turns any JSON value into text, e.g. {"KategorieB2B": ["x"]} becomes
        /// {"KategorieB2B":["x"]}, while a JSON string stays as it is.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(RawJsonStringConverter))]
        public string Kategorie { get; set; }
        public string[] Opakowania { get; set; }
        public Warianty[] Warianty { get; set; }
        /// <summary>
        /// A JSON null is skipped rather than assigned, and a null value is left out when the
        /// object is serialized.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CenaBazowa { get; set; }
        /// <summary>
        /// Uses the same null handling as CenaBazowa, so a JSON null leaves Zdjecia unset.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Zdjecia[] Zdjecia { get; set; }
    }

    public class OpisyDesc
    {
        public PL PL { get; set; }
        public ENG ENG { get; set; }
        public DE DE { get; set; }
        public IT IT { get; set; }
        public FR FR { get; set; }
        public CZ CZ { get; set; }
    }

    public class PL
    {
        public string www { get; set; }
    }

    public class ENG
    {
        public string www { get; set; }
    }

    public class DE
    {
        public string www { get; set; }
    }

    public class IT
    {
        public string www { get; set; }
    }

    public class FR
    {
        public string www { get; set; }
    }

    public class CZ
    {
        public string www { get; set; }
    }

    public class Kategorie
    {
        /// <summary>
        /// A null-valued KategorieB2B is left unassigned on reading and omitted on writing.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string[] KategorieB2B { get; set; }
    }

    /// <summary>
    /// IdTW and Aktywny are int here, unlike in Child; a quoted number such as "12" still converts,
    /// but non-numeric text stops the read.
    /// </summary>
    public class Warianty
    {
        public int IdTW { get; set; }
        public int Aktywny { get; set; }
        public string Kod { get; set; }
        public string KodKreskowy { get; set; }
        public string Nazwa { get; set; }
        public string NazwaAlternatywna { get; set; }
        public string NazwaWariantPL { get; set; }
        public string NazwaWariantEN { get; set; }
        public string NazwaWariantDE { get; set; }
        public string NazwaWariantFR { get; set; }
        public string NazwaWariantIT { get; set; }
        public string NazwaWariantCZ { get; set; }
        public string KodCelny { get; set; }
        public string Waga { get; set; }
        public string Srednica { get; set; }
        public string Pojemnosc { get; set; }
        public string Wysokosc { get; set; }
        public string Nowosc { get; set; }
        public string Bestseller { get; set; }
        public string Wyprzedaz { get; set; }
        public string NaZamowienie { get; set; }
        public string DoWyczerpaniaZapasow { get; set; }
        public string CenaBazowa { get; set; }
        public string ZaktualizowanoData { get; set; }
        public string JM { get; set; }
        public string Typ { get; set; }
        public string Bezdruk { get; set; }
        public string Vat { get; set; }
        public string Rodzaj { get; set; }
        public string Flagowy { get; set; }
        public string IdCN { get; set; }
        /// <summary>
        /// Skladniki and Zdjecia stay null when the variant has no such key.
        /// </summary>
        public Skladniki[] Skladniki { get; set; }
        public Cenniki Cenniki { get; set; }
        public Zdjecia[] Zdjecia { get; set; }
    }

    /// <summary>
    /// od12 is object, so it keeps whatever JSON type arrives, while the other tiers are converted
    /// to text.
    /// </summary>
    public class Cenniki
    {
        public object od12 { get; set; }
        public string od24 { get; set; }
        public string od36 { get; set; }
        public string od72 { get; set; }
        public string od108 { get; set; }
        public string od216 { get; set; }
        public string od504 { get; set; }
        public string od1008 { get; set; }
        public string od2520 { get; set; }
        public string od5040 { get; set; }
    }

    public class Slowniki
    {
        public string sl_HexWew { get; set; }
        public string sl_HexZew { get; set; }
        public string sl_Kolor { get; set; }
        public string sl_KolorFiltr { get; set; }
        public string sl_Material { get; set; }
    }

    /// <summary>
    /// rodzajSkl is object and keeps its raw JSON type; the rest are strings.
    /// </summary>
    public class Skladniki
    {
        public string idTW { get; set; }
        public string idSkl { get; set; }
        public string Kod { get; set; }
        public string Nazwa { get; set; }
        public string Aktywny { get; set; }
        public string glownySkl { get; set; }
        public object rodzajSkl { get; set; }
    }

    /// <summary>
    /// miniatura, szerokosc, raw and kolejnosc are int, so a JSON null or non-numeric text in any
    /// of them fails the whole read.
    /// </summary>
    public class Zdjecia
    {
        public string shortName { get; set; }
        public string link { get; set; }
        public string nazwaPliku { get; set; }
        public int miniatura { get; set; }
        public int szerokosc { get; set; }
        public int raw { get; set; }
        public int kolejnosc { get; set; }
    }
}
