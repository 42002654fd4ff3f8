/*
 * XmlSerializer mapping for the full product record of the alternative product feed. ofertaProdukt
 * carries descriptive text, prices, flags and stock. It nests photo slots, per-warehouse stock,
 * parameter lists, dimensions, weight, compatible devices and related products in the helper
 * classes declared below it. Unlike the compact feed, numbers here are parsed into decimal, int,
 * byte and ushort while reading. A value that is empty, malformed or out of a type's range
 * therefore makes deserialization of the whole document fail, not just one field. Property names
 * are the element names, matched case-sensitively.
 */
namespace ixraLio.objekty.online.Polcan.ProductsAlternativeXML
{
    using System.Xml.Serialization;
    using System;

    [XmlType(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable]
    public class ofertaProdukt
    {
        private string kategoriaField;

        private string producentField;

        private string kodField;

        private string nazwaField;

        /// <summary>
        /// id is an int, so an element holding letters or a value above 2147483647 cannot be read.
        /// The ProductsXML record keeps id as a string instead.
        /// </summary>
        private int idField;

        private string opisField;

        private string urlField;

        /// <summary>
        /// zdjecia is a single nested element with fixed photo slots, and it stays null when the
        /// element is absent.
        /// </summary>
        private ofertaProduktZdjecia zdjeciaField;

        /// <summary>
        /// Prices are decimals parsed with invariant formatting, so "12.50" reads as 12.50 while
        /// "12,50" fails. An absent price element leaves 0, with no Specified flag to tell it apart
        /// from a real zero.
        /// </summary>
        private decimal cenanettoField;

        private decimal cenabruttoField;

        /// <summary>
        /// vat is an int here, so a fractional rate such as 8.5 is rejected. The other two product
        /// records keep it as a decimal and as text.
        /// </summary>
        private int vatField;

        private decimal cena_sugerowana_nettoField;

        private decimal cena_sugerowana_bruttoField;

        /// <summary>
        /// dostepnosc is a decimal in this feed, while the other two records keep it as text.
        /// </summary>
        private decimal dostepnoscField;

        private ofertaProduktDostepnosc_magazyny dostepnosc_magazynyField;

        /// <summary>
        /// promocja, wyprzedaz and nowosc are bytes, so any whole number from 0 to 255 is accepted,
        /// and a value like "true" fails to parse.
        /// </summary>
        private byte promocjaField;

        private byte wyprzedazField;

        private byte nowoscField;

        /// <summary>
        /// EAN is kept as text, so leading zeros in a code survive; gwarancja is also free text.
        /// </summary>
        private string eANField;

        private string gwarancjaField;

        private ofertaProduktParametr[] parametryField;

        /// <summary>
        /// ilosc_opakowanie_zbiorcze is a ushort, so values from 0 to 65535 read, while 70000 would
        /// stop deserialization.
        /// </summary>
        private ushort ilosc_opakowanie_zbiorczeField;

        private ofertaProduktWymiary wymiaryField;

        private ofertaProduktWaga wagaField;

        private ofertaProduktUrzadzenie_kompatybilne[] urzadzenia_kompatybilneField;

        private ofertaProduktProdukt_powiazany[] produkty_powiazaneField;

        public string kategoria
        {
            get { return this.kategoriaField; }
            set { this.kategoriaField = value; }
        }

        public string producent
        {
            get { return this.producentField; }
            set { this.producentField = value; }
        }

        public string kod
        {
            get { return this.kodField; }
            set { this.kodField = value; }
        }

        public string nazwa
        {
            get { return this.nazwaField; }
            set { this.nazwaField = value; }
        }

        public int id
        {
            get { return this.idField; }
            set { this.idField = value; }
        }

        public string opis
        {
            get { return this.opisField; }
            set { this.opisField = value; }
        }

        public string url
        {
            get { return this.urlField; }
            set { this.urlField = value; }
        }

        public ofertaProduktZdjecia zdjecia
        {
            get { return this.zdjeciaField; }
            set { this.zdjeciaField = value; }
        }

        public decimal cenanetto
        {
            get { return this.cenanettoField; }
            set { this.cenanettoField = value; }
        }

        public decimal cenabrutto
        {
            get { return this.cenabruttoField; }
            set { this.cenabruttoField = value; }
        }

        public int vat
        {
            get { return this.vatField; }
            set { this.vatField = value; }
        }

        public decimal cena_sugerowana_netto
        {
            get { return this.cena_sugerowana_nettoField; }
            set { this.cena_sugerowana_nettoField = value; }
        }

        public decimal cena_sugerowana_brutto
        {
            get { return this.cena_sugerowana_bruttoField; }
            set { this.cena_sugerowana_bruttoField = value; }
        }

        public decimal dostepnosc
        {
            get { return this.dostepnoscField; }
            set { this.dostepnoscField = value; }
        }

        public ofertaProduktDostepnosc_magazyny dostepnosc_magazyny
        {
            get { return this.dostepnosc_magazynyField; }
            set { this.dostepnosc_magazynyField = value; }
        }

        public byte promocja
        {
            get { return this.promocjaField; }
            set { this.promocjaField = value; }
        }

        public byte wyprzedaz
        {
            get { return this.wyprzedazField; }
            set { this.wyprzedazField = value; }
        }

        public byte nowosc
        {
            get { return this.nowoscField; }
            set { this.nowoscField = value; }
        }

        public string EAN
        {
            get { return this.eANField; }
            set { this.eANField = value; }
        }

        public string gwarancja
        {
            get { return this.gwarancjaField; }
            set { this.gwarancjaField = value; }
        }

        /// <summary>
        /// Read from a wrapper element named parametry that holds one parametr element per entry.
        /// If the wrapper is absent the array stays null, so callers must check before iterating.
        /// IsNullable=false means null entries are skipped when writing rather than emitted as nil
        /// elements.
        /// </summary>
        [XmlArrayItemAttribute("parametr", IsNullable=false)]
        public ofertaProduktParametr[] parametry
        {
            get { return this.parametryField; }
            set { this.parametryField = value; }
        }

        public ushort ilosc_opakowanie_zbiorcze
        {
            get { return this.ilosc_opakowanie_zbiorczeField; }
            set { this.ilosc_opakowanie_zbiorczeField = value; }
        }

        public ofertaProduktWymiary wymiary
        {
            get { return this.wymiaryField; }
            set { this.wymiaryField = value; }
        }

        public ofertaProduktWaga waga
        {
            get { return this.wagaField; }
            set { this.wagaField = value; }
        }

        /// <summary>
        /// Same wrapper pattern: urzadzenia_kompatybilne contains urzadzenie_kompatybilne items,
        /// and the array is null when the wrapper is missing.
        /// </summary>
        [XmlArrayItemAttribute("urzadzenie_kompatybilne", IsNullable=false)]
        public ofertaProduktUrzadzenie_kompatybilne[] urzadzenia_kompatybilne
        {
            get { return this.urzadzenia_kompatybilneField; }
            set { this.urzadzenia_kompatybilneField = value; }
        }

        /// <summary>
        /// Same wrapper pattern, with produkt_powiazany items inside produkty_powiazane.
        /// </summary>
        [XmlArrayItemAttribute("produkt_powiazany", IsNullable=false)]
        public ofertaProduktProdukt_powiazany[] produkty_powiazane
        {
            get { return this.produkty_powiazaneField; }
            set { this.produkty_powiazaneField = value; }
        }
    }

    /// <summary>
    /// Six fixed photo slots, foto and foto_1 to foto_5, each holding the element text as a string.
    /// XmlSerializer ignores any photo element whose name matches none of these slots.
    /// </summary>
    [XmlType(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable]
    public class ofertaProduktZdjecia
    {
        private string fotoField;
        private string foto_1Field;
        private string foto_2Field;
        private string foto_3Field;
        private string foto_4Field;
        private string foto_5Field;

        public string foto
        {
            get { return this.fotoField; }
            set { this.fotoField = value; }
        }

        public string foto_1
        {
            get { return this.foto_1Field; }
            set { this.foto_1Field = value; }
        }

        public string foto_2
        {
            get { return this.foto_2Field; }
            set { this.foto_2Field = value; }
        }

        public string foto_3
        {
            get { return this.foto_3Field; }
            set { this.foto_3Field = value; }
        }

        public string foto_4
        {
            get { return this.foto_4Field; }
            set { this.foto_4Field = value; }
        }

        public string foto_5
        {
            get { return this.foto_5Field; }
            set { this.foto_5Field = value; }
        }
    }

    /// <summary>
    /// Per-warehouse stock for this feed, parsed as numbers. Magazyn_Centralny is a ushort
    /// (0–65535) while the other two are bytes. A count of 300 in magazyn_zewnetrzny_1 or
    /// Magazyn_Pomocniczy therefore fails to read, although it would fit the central one.
    /// </summary>
    [XmlType(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable]
    public class ofertaProduktDostepnosc_magazyny
    {
        private byte magazyn_zewnetrzny_1Field;
        /// <summary>
        /// Set by XmlSerializer when the element was present. Because the counts are value types, a
        /// false flag is the only way to tell a missing element from a stock of 0. When writing,
        /// the element is emitted only while its flag is true.
        /// </summary>
        private bool magazyn_zewnetrzny_1FieldSpecified;
        private ushort magazyn_CentralnyField;
        private bool magazyn_CentralnyFieldSpecified;
        private byte magazyn_PomocniczyField;
        private bool magazyn_PomocniczyFieldSpecified;

        public byte magazyn_zewnetrzny_1
        {
            get { return this.magazyn_zewnetrzny_1Field; }
            set { this.magazyn_zewnetrzny_1Field = value; }
        }

        [XmlIgnoreAttribute()]
        public bool magazyn_zewnetrzny_1Specified
        {
            get { return this.magazyn_zewnetrzny_1FieldSpecified; }
            set { this.magazyn_zewnetrzny_1FieldSpecified = value; }
        }

        public ushort Magazyn_Centralny
        {
            get { return this.magazyn_CentralnyField; }
            set { this.magazyn_CentralnyField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool Magazyn_CentralnySpecified
        {
            get { return this.magazyn_CentralnyFieldSpecified; }
            set { this.magazyn_CentralnyFieldSpecified = value; }
        }

        public byte Magazyn_Pomocniczy
        {
            get { return this.magazyn_PomocniczyField; }
            set { this.magazyn_PomocniczyField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool Magazyn_PomocniczySpecified
        {
            get { return this.magazyn_PomocniczyFieldSpecified; }
            set { this.magazyn_PomocniczyFieldSpecified = value; }
        }
    }

    /// <summary>
    /// One parametr entry: nazwa, jm and wartosc are all kept as text, so the value is never
    /// parsed.
    /// </summary>
    [XmlType(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable]
    public class ofertaProduktParametr
    {
        private string nazwaField;

        private string jmField;

        private string wartoscField;

        public string nazwa
        {
            get { return this.nazwaField; }
            set { this.nazwaField = value; }
        }

        public string jm
        {
            get { return this.jmField; }
            set { this.jmField = value; }
        }

        public string wartosc
        {
            get { return this.wartoscField; }
            set { this.wartoscField = value; }
        }
    }

    /// <summary>
    /// Dimensions with their unit in jednostka. wysokosc and glebokosc are bytes (0–255) and
    /// szerokosc is a ushort (0–65535), so a height of 300 cannot be read while a width of 300 can.
    /// </summary>
    [XmlType(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable]
    public class ofertaProduktWymiary
    {
        private byte wysokoscField;

        private ushort szerokoscField;

        private byte glebokoscField;

        private string jednostkaField;

        public byte wysokosc
        {
            get { return this.wysokoscField; }
            set { this.wysokoscField = value; }
        }

        public ushort szerokosc
        {
            get { return this.szerokoscField; }
            set { this.szerokoscField = value; }
        }

        public byte glebokosc
        {
            get { return this.glebokoscField; }
            set { this.glebokoscField = value; }
        }

        public string jednostka
        {
            get { return this.jednostkaField; }
            set { this.jednostkaField = value; }
        }
    }

    /// <summary>
    /// One urzadzenie_kompatybilne entry. id is a ushort, so identifiers above 65535 fail to read;
    /// the remaining fields are plain text.
    /// </summary>
    [XmlType(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable]
    public class ofertaProduktUrzadzenie_kompatybilne
    {
        private ushort idField;

        private string modelField;

        private string seriaField;

        private string producentField;

        private string grupaField;

        public ushort id
        {
            get { return this.idField; }
            set { this.idField = value; }
        }

        public string model
        {
            get { return this.modelField; }
            set { this.modelField = value; }
        }

        public string seria
        {
            get { return this.seriaField; }
            set { this.seriaField = value; }
        }

        public string producent
        {
            get { return this.producentField; }
            set { this.producentField = value; }
        }

        public string grupa
        {
            get { return this.grupaField; }
            set { this.grupaField = value; }
        }
    }

    /// <summary>
    /// One produkt_powiazany entry, shaped like the device entry: a ushort id (0–65535) plus text
    /// fields, with kod and nazwa in place of model and seria.
    /// </summary>
    [XmlType(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable]
    public class ofertaProduktProdukt_powiazany
    {
        private ushort idField;

        private string kodField;

        private string nazwaField;

        private string producentField;

        private string grupaField;

        public ushort id
        {
            get { return this.idField; }
            set { this.idField = value; }
        }

        public string kod
        {
            get { return this.kodField; }
            set { this.kodField = value; }
        }

        public string nazwa
        {
            get { return this.nazwaField; }
            set { this.nazwaField = value; }
        }

        public string producent
        {
            get { return this.producentField; }
            set { this.producentField = value; }
        }

        public string grupa
        {
            get { return this.grupaField; }
            set { this.grupaField = value; }
        }
    }
}
