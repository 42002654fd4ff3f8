/*
 * Describes a product record for XmlSerializer: text child elements, three collections and many
 * numeric values held as attributes, plus small classes for quantity entries, variants and photos.
 * Each property only passes through to its private field, so all parsing is done by XmlSerializer
 * and a badly formatted number fails the load. Value-type attributes that may be absent come with
 * a Specified flag recording presence, while those without one read as 0 when missing. Names in
 * daneP are fixed in attributes, so renaming a C# property there does not change the XML it maps.
 */
namespace ixraLio.objekty.online.Vivab2b.DuzyXML
{
    /// <summary>
    /// Unlike the smaller classes below, daneP carries no XmlType attribute, so its XML type name
    /// defaults to the class name.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class daneP {
        
        private string dostawaField;
        
        private string html_descriptionField;
        
        private string html_keywordsField;
        
        private string html_titleField;
        
        private string kod_dostawcyField;
        
        private string kod_eanField;
        
        private string kod_producentaField;
        
        private string nazwaField;
        
        private string opisField;
        
        private string opis_filmyField;
        
        private string promocjaField;
        
        private string promocja_kategoriiField;
        
        private string symbol_produktuField;
        
        private string tekst_promocyjnyField;
        
        private string wyswietlanie_wariantowField;
        
        private danePWarianty[] wariantyField;
        
        private daneMagazyny[] magazyny_iloscField;
        
        private danePZdjecia[] zdjeciaField;
        
        private int idField;
        
        private int kategoria_idField;
        
        private int producent_idField;
        
        private decimal cenaField;
        
        private int wyswietlenieField;
        
        private int zestawField;
        
        private decimal cena_poprzedniaField;
        
        private string stawka_vatField;
        
        private int magazyn_idField;
        
        private decimal iloscField;
        
        /// <summary>
        /// Backing flag for iloscSpecified; it stays false unless the ilosc attribute was read or
        /// the flag is set in code.
        /// </summary>
        private bool iloscFieldSpecified;
        
        private decimal wagaField;
        
        private bool wagaFieldSpecified;
        
        private int gabarytField;
        
        private decimal cena1Field;
        
        private bool cena1FieldSpecified;
        
        private decimal cena2Field;
        
        private bool cena2FieldSpecified;
        
        private int ilosc_dokladnoscField;
        
        private decimal ilosc_minField;
        
        private decimal ilosc_przyrostField;
        
        private int jmField;
        
        private int do_porownywarekField;
        
        private bool do_porownywarekFieldSpecified;
        
        private decimal cena_aukcjiField;
        
        private bool cena_aukcjiFieldSpecified;

        /// <summary>
        /// Element names repeat the property names explicitly, so the mapping survives a property
        /// rename; every text element left out of the XML stays null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("dostawa")]
        public string dostawa {
            get {
                return this.dostawaField;
            }
            set {
                this.dostawaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("html_description")]
        public string html_description {
            get {
                return this.html_descriptionField;
            }
            set {
                this.html_descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("html_keywords")]
        public string html_keywords {
            get {
                return this.html_keywordsField;
            }
            set {
                this.html_keywordsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("html_title")]
        public string html_title {
            get {
                return this.html_titleField;
            }
            set {
                this.html_titleField = value;
            }
        }
        
        /// <summary>
        /// Codes are held as text, so values with letters, dashes or leading zeros load unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("kod_dostawcy")]
        public string kod_dostawcy {
            get {
                return this.kod_dostawcyField;
            }
            set {
                this.kod_dostawcyField = value;
            }
        }
        
        /// <summary>
        /// The EAN is kept as a string here, so leading zeros survive, unlike the decimal EAN on
        /// catalogue line items.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("kod_ean")]
        public string kod_ean {
            get {
                return this.kod_eanField;
            }
            set {
                this.kod_eanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("kod_producenta")]
        public string kod_producenta {
            get {
                return this.kod_producentaField;
            }
            set {
                this.kod_producentaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nazwa")]
        public string nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("opis")]
        public string opis {
            get {
                return this.opisField;
            }
            set {
                this.opisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("opis_filmy")]
        public string opis_filmy {
            get {
                return this.opis_filmyField;
            }
            set {
                this.opis_filmyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("promocja")]
        public string promocja {
            get {
                return this.promocjaField;
            }
            set {
                this.promocjaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("promocja_kategorii")]
        public string promocja_kategorii {
            get {
                return this.promocja_kategoriiField;
            }
            set {
                this.promocja_kategoriiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("symbol_produktu")]
        public string symbol_produktu {
            get {
                return this.symbol_produktuField;
            }
            set {
                this.symbol_produktuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("tekst_promocyjny")]
        public string tekst_promocyjny {
            get {
                return this.tekst_promocyjnyField;
            }
            set {
                this.tekst_promocyjnyField = value;
            }
        }
        
        /// <summary>
        /// Held as text although several flags in this class are ints, so no numeric check is
        /// applied.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("wyswietlanie_wariantow")]
        public string wyswietlanie_wariantow {
            get {
                return this.wyswietlanie_wariantowField;
            }
            set {
                this.wyswietlanie_wariantowField = value;
            }
        }
        
        /// <summary>
        /// XmlArrayItem without XmlArray means a wrapper element named warianty whose children,
        /// also named warianty, each become one item. A missing wrapper leaves null and an empty
        /// one gives an empty array.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("warianty", IsNullable=false)]
        public danePWarianty[] warianty {
            get {
                return this.wariantyField;
            }
            set {
                this.wariantyField = value;
            }
        }
        
        /// <summary>
        /// Same wrapper-and-items layout as warianty, with both levels named magazyny_ilosc.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("magazyny_ilosc", IsNullable=false)]
        public daneMagazyny[] magazyny_ilosc {
            get {
                return this.magazyny_iloscField;
            }
            set {
                this.magazyny_iloscField = value;
            }
        }
        
        /// <summary>
        /// XmlElement on an array means no wrapper: each zdjecia element directly under the product
        /// becomes one item, in document order, and with none present the property stays null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("zdjecia", IsNullable=false)]
        public danePZdjecia[] zdjecia {
            get {
                return this.zdjeciaField;
            }
            set {
                this.zdjeciaField = value;
            }
        }
        
        /// <summary>
        /// Attributes from here on are parsed by XML conversion rules: id must be a whole number in
        /// int range, so 12.5 or an empty value fails the load.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <summary>
        /// kategoria_id and producent_id have no presence flags: an absent attribute reads as 0,
        /// which cannot be told apart from a real 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("kategoria_id")]
        public int kategoria_id {
            get {
                return this.kategoria_idField;
            }
            set {
                this.kategoria_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("producent_id")]
        public int producent_id {
            get {
                return this.producent_idField;
            }
            set {
                this.producent_idField = value;
            }
        }
        
        /// <summary>
        /// No Specified flag, so a missing cena reads as 0 and is always written on output. The
        /// decimal must use a dot, as in 19.99, not 19,99.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("cena")]
        public decimal cena {
            get {
                return this.cenaField;
            }
            set {
                this.cenaField = value;
            }
        }
        
        /// <summary>
        /// Parsed as int, so 1 loads but true fails.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("wyswietlenie")]
        public int wyswietlenie {
            get {
                return this.wyswietlenieField;
            }
            set {
                this.wyswietlenieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("zestaw")]
        public int zestaw {
            get {
                return this.zestawField;
            }
            set {
                this.zestawField = value;
            }
        }
        
        /// <summary>
        /// Same rules as cena: missing means 0, with no way to tell that from an explicit 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("cena_poprzednia")]
        public decimal cena_poprzednia {
            get {
                return this.cena_poprzedniaField;
            }
            set {
                this.cena_poprzedniaField = value;
            }
        }
        
        /// <summary>
        /// Held as text on the product, unlike the int stawka_vat on variants, so non-numeric
        /// values load here but would fail there.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("stawka_vat")]
        public string stawka_vat {
            get {
                return this.stawka_vatField;
            }
            set {
                this.stawka_vatField = value;
            }
        }
        
        /// <summary>
        /// A single int on the product, separate from the entries in magazyny_ilosc.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("magazyn_id")]
        public int magazyn_id {
            get {
                return this.magazyn_idField;
            }
            set {
                this.magazyn_idField = value;
            }
        }
        
        /// <summary>
        /// Optional: presence is tracked by iloscSpecified, so a missing attribute leaves ilosc at
        /// 0 with the flag false.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("ilosc")]
        public decimal ilosc {
            get {
                return this.iloscField;
            }
            set {
                this.iloscField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps this flag out of the XML. XmlSerializer sets it to true when ilosc is
        /// read and writes ilosc only while it is true, so code that sets ilosc must also set this
        /// flag: ilosc = 5 with the flag false produces no ilosc attribute.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool iloscSpecified {
            get {
                return this.iloscFieldSpecified;
            }
            set {
                this.iloscFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Optional in the same way as ilosc, paired with wagaSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("waga")]
        public decimal waga {
            get {
                return this.wagaField;
            }
            set {
                this.wagaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wagaSpecified {
            get {
                return this.wagaFieldSpecified;
            }
            set {
                this.wagaFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// No presence flag: an absent gabaryt reads as 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("gabaryt")]
        public int gabaryt {
            get {
                return this.gabarytField;
            }
            set {
                this.gabarytField = value;
            }
        }
        
        /// <summary>
        /// cena1 and cena2 are optional prices with separate flags, so a product can carry one,
        /// both or neither, and only the flagged ones are written back.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("cena1")]
        public decimal cena1 {
            get {
                return this.cena1Field;
            }
            set {
                this.cena1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cena1Specified {
            get {
                return this.cena1FieldSpecified;
            }
            set {
                this.cena1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("cena2")]
        public decimal cena2 {
            get {
                return this.cena2Field;
            }
            set {
                this.cena2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cena2Specified {
            get {
                return this.cena2FieldSpecified;
            }
            set {
                this.cena2FieldSpecified = value;
            }
        }
        
        /// <summary>
        /// ilosc_dokladnosc, ilosc_min and ilosc_przyrost have no presence flags, so an absent
        /// attribute reads as 0 and is written back as 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("ilosc_dokladnosc")]
        public int ilosc_dokladnosc {
            get {
                return this.ilosc_dokladnoscField;
            }
            set {
                this.ilosc_dokladnoscField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("ilosc_min")]
        public decimal ilosc_min {
            get {
                return this.ilosc_minField;
            }
            set {
                this.ilosc_minField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("ilosc_przyrost")]
        public decimal ilosc_przyrost {
            get {
                return this.ilosc_przyrostField;
            }
            set {
                this.ilosc_przyrostField = value;
            }
        }
        
        /// <summary>
        /// jm is parsed as an int, so non-numeric text in it fails the load.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("jm")]
        public int jm {
            get {
                return this.jmField;
            }
            set {
                this.jmField = value;
            }
        }
        
        /// <summary>
        /// An int with a presence flag: both 0 and absence give 0, and only
        /// do_porownywarekSpecified tells them apart.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("do_porownywarek")]
        public int do_porownywarek {
            get {
                return this.do_porownywarekField;
            }
            set {
                this.do_porownywarekField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool do_porownywarekSpecified {
            get {
                return this.do_porownywarekFieldSpecified;
            }
            set {
                this.do_porownywarekFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Optional price following the same flag pattern as cena1.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("cena_aukcji")]
        public decimal cena_aukcji {
            get {
                return this.cena_aukcjiField;
            }
            set {
                this.cena_aukcjiField = value;
            }
        }
        
        /// <summary>
        /// Must be set together with cena_aukcji when a record is built in code, or the price is
        /// dropped on output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cena_aukcjiSpecified {
            get {
                return this.cena_aukcjiFieldSpecified;
            }
            set {
                this.cena_aukcjiFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// Holds an int mid and a text ilosc, both as attributes named after the properties because
    /// XmlAttribute is given no name, so renaming a property here changes the XML name.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class danePMagazyny_iloscMI {
        
        private int midField;
        
        private string iloscField;

        /// <summary>
        /// Must be a whole number in int range.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int mid {
            get {
                return this.midField;
            }
            set {
                this.midField = value;
            }
        }
        
        /// <summary>
        /// Kept as text, unlike the decimal ilosc on the product, so any format loads and callers
        /// do the parsing.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ilosc {
            get {
                return this.iloscField;
            }
            set {
                this.iloscField = value;
            }
        }
    }
    
    /// <summary>
    /// One variant entry whose values are all attributes named after their properties. Only ilosc
    /// and ean track presence; the other value types read as 0 when absent.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class danePWariantyW {
        
        private int idField;
        
        private int pozycjaField;
        
        private decimal iloscField;
        
        private bool iloscFieldSpecified;
        
        private decimal cenaField;
        
        private decimal cena1Field;
        
        private decimal cena2Field;
        
        private int stawka_vatField;
        
        private int domyslnyField;
        
        private string zdjecieField;
        
        private string atrybuty_idsField;
        
        private string kodField;
        
        private string eanField;
        
        private bool eanFieldSpecified;

        /// <summary>
        /// No presence flag: an absent id reads as 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <summary>
        /// An int attribute; nothing in this class orders variants by it, so items keep document
        /// order.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int pozycja {
            get {
                return this.pozycjaField;
            }
            set {
                this.pozycjaField = value;
            }
        }
        
        /// <summary>
        /// Optional quantity in dot-decimal form such as 2.5; when absent it reads as 0 and
        /// iloscSpecified stays false.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal ilosc {
            get {
                return this.iloscField;
            }
            set {
                this.iloscField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool iloscSpecified {
            get {
                return this.iloscFieldSpecified;
            }
            set {
                this.iloscFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// cena, cena1 and cena2 on a variant have no presence flags, unlike cena1 and cena2 on the
        /// product, so an absent price reads as 0 and is always written back.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal cena {
            get {
                return this.cenaField;
            }
            set {
                this.cenaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal cena1 {
            get {
                return this.cena1Field;
            }
            set {
                this.cena1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal cena2 {
            get {
                return this.cena2Field;
            }
            set {
                this.cena2Field = value;
            }
        }
        
        /// <summary>
        /// Must be a whole number; decimal or non-numeric text makes XmlSerializer fail.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int stawka_vat {
            get {
                return this.stawka_vatField;
            }
            set {
                this.stawka_vatField = value;
            }
        }
        
        /// <summary>
        /// Parsed as int rather than bool, so 0 and 1 load but true or false fail.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int domyslny {
            get {
                return this.domyslnyField;
            }
            set {
                this.domyslnyField = value;
            }
        }
        
        /// <summary>
        /// Plain text; this class does not link it to the photo entries.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string zdjecie {
            get {
                return this.zdjecieField;
            }
            set {
                this.zdjecieField = value;
            }
        }
        
        /// <summary>
        /// Kept as one raw string; no splitting into separate ids happens in this class.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string atrybuty_ids {
            get {
                return this.atrybuty_idsField;
            }
            set {
                this.atrybuty_idsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
            }
        }
        
        /// <summary>
        /// A string with its own Specified flag: when the attribute is absent ean stays null and
        /// eanSpecified false, and on output ean is written only while the flag is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ean {
            get {
                return this.eanField;
            }
            set {
                this.eanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eanSpecified {
            get {
                return this.eanFieldSpecified;
            }
            set {
                this.eanFieldSpecified = value;
            }
        }
    }
    
    /// <summary>
    /// One photo entry: url is taken as given, and glowne is an optional int whose presence is
    /// recorded in glowneSpecified.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class danePZdjeciaZ {
        
        private string urlField;
        
        private int glowneField;
        
        private bool glowneFieldSpecified;
        
        /// <summary>
        /// Stored as read, with no validation or decoding.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        /// <summary>
        /// Parsed as int, so 1 loads but true fails; when absent it reads as 0 with glowneSpecified
        /// false.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int glowne {
            get {
                return this.glowneField;
            }
            set {
                this.glowneField = value;
            }
        }
        
        /// <summary>
        /// Set by XmlSerializer when glowne is read; glowne is written back only while this is
        /// true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool glowneSpecified {
            get {
                return this.glowneFieldSpecified;
            }
            set {
                this.glowneFieldSpecified = value;
            }
        }
    }
}
