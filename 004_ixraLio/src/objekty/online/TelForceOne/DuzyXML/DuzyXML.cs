/*
 * Plain classes that Newtonsoft.Json fills when TFOConnector.PrzetworzDuzyXML reads a TelForceOne
 * product file: categories, producers and products, each product with its parameters, images and
 * attributes. JSON property names are matched to these property names, case-insensitively by
 * default.
 */
namespace ixraLio.objekty.online.TelForceOne.DuzyXML
{
    public class TelForceOneProdukty
    {
        public Kategorie[] Kategorie { get; set; }
        public Producenci[] Producenci { get; set; }
        public Produkt[] Produkt { get; set; }
    }

    public class Kategorie
    {
        public string Id { get; set; }
        public string Rodzic { get; set; }
        public string Poziom { get; set; }
        public string Nazwa { get; set; }
    }

    public class Producenci
    {
        public string Id { get; set; }
        public string Nazwa { get; set; }
    }

    public class Produkt
    {
        public Parametry[] Parametry { get; set; }
        public string Id { get; set; }
        public string Kod { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public string EAN { get; set; }
        /// <summary>
        /// Category ids must be JSON numbers, or numeric strings that fit an int, unlike the string
        /// Id of Kategorie.
        /// </summary>
        public int[] Kategorie { get; set; }
        public string Producent { get; set; }
        public string CenaSRP { get; set; }
        public string Cena { get; set; }
        /// <summary>
        /// Vat and Ilosc are decimals, so a non-numeric value in either one fails the whole
        /// deserialization.
        /// </summary>
        public decimal Vat { get; set; }
        public decimal Ilosc { get; set; }
        public string DostepnoscTekst { get; set; }
        public Zdjecia[] Zdjecia { get; set; }
        public Atrybuty[] Atrybuty { get; set; }
        public object[] ProduktKategorie { get; set; }
    }

    public class Parametry
    {
        public Kompatybilnosc kompatybilnosc { get; set; }
    }

    public class Kompatybilnosc
    {
        /// <summary>
        /// Typed as object, so Newtonsoft stores whatever JSON value appears here, e.g. as a
        /// JObject or JArray, without checking its shape.
        /// </summary>
        public object urzadzenie { get; set; }
    }

    public class Zdjecia
    {
        public string Url { get; set; }
        public string Domyslne { get; set; }
    }

    public class Atrybuty
    {
        public string Nazwa { get; set; }
        public string Wartosc { get; set; }
        public string Nazwa2 { get; set; }
        public string Wartosc2 { get; set; }
        public string Ilosc { get; set; }
        public string Cena { get; set; }
    }
}
