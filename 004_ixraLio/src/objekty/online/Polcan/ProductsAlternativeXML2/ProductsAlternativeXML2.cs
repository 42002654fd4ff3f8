/*
 * Maps two XML product-feed layouts onto plain classes for XmlSerializer, with no logic beyond
 * field get/set. One layout has the root oferta, which holds a naglowek element, repeated Produkt
 * elements and a closing stopka. The other has the root polcan, which has a wersja attribute and
 * an oferta element wrapping produkt entries. The two trees share no types, so a caller picks one
 * by passing typeof(oferta) or typeof(polcan) to an XmlSerializer. Values are converted only by
 * the serializer's own rules, so malformed numbers or times fail the whole Deserialize call rather
 * than a single product.
 */
namespace ixraLio.objekty.online.Polcan.ProductsAlternativeXML2 {
    using System.Xml.Serialization;

    /// <summary>
    /// The root element name comes from the class name and must match exactly, so a document whose
    /// root is Oferta, or one that declares a default namespace, is rejected as not expected, since
    /// Namespace is empty.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class oferta {
        
        private ofertaNaglowek naglowekField;
        
        /// <summary>
        /// Filled from every Produkt element directly under the root; a document with no Produkt
        /// elements leaves this null rather than an empty array.
        /// </summary>
        private ofertaProdukt[] produktField;
        
        private ofertaStopka stopkaField;
        
        public ofertaNaglowek naglowek {
            get {
                return this.naglowekField;
            }
            set {
                this.naglowekField = value;
            }
        }
        
        /// <summary>
        /// Without a wrapper element, each Produkt child maps straight to one array entry, e.g.
        /// three sibling Produkt elements give a length-3 array. Matching is case-sensitive, so
        /// lowercase produkt elements here are skipped.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Produkt")]
        public ofertaProdukt[] Produkt {
            get {
                return this.produktField;
            }
            set {
                this.produktField = value;
            }
        }
        
        public ofertaStopka stopka {
            get {
                return this.stopkaField;
            }
            set {
                this.stopkaField = value;
            }
        }
    }
    
    /// <summary>
    /// Every scalar member maps to a child element of the same name; an absent element leaves
    /// strings null and numeric fields at 0, and the two cases can't be told apart afterwards.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ofertaProdukt {
        
        private string kategoriaField;
        
        private string producentField;
        
        private string kodField;
        
        private string nazwaField;
        
        private string idField;
        
        private string opisField;
        
        private string urlField;
        
        /// <summary>
        /// Null until a zdjecia element is read; an empty zdjecia element gives an empty array
        /// instead.
        /// </summary>
        private string[] zdjeciaField;
        
        private decimal cenanettoField;
        
        private decimal cenabruttoField;
        
        private decimal vatField;
        
        private decimal cena_sugerowana_nettoField;
        
        private decimal cena_sugerowana_bruttoField;
        
        private string dostepnoscField;
        
        private byte promocjaField;
        
        private byte wyprzedazField;
        
        private byte nowoscField;
        
        private string eANField;
        
        private string gwarancjaField;
        
        private ofertaProduktParametr[] parametryField;
        
        public string kategoria {
            get {
                return this.kategoriaField;
            }
            set {
                this.kategoriaField = value;
            }
        }
        
        public string producent {
            get {
                return this.producentField;
            }
            set {
                this.producentField = value;
            }
        }
        
        public string kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
            }
        }
        
        public string nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }
        
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string opis {
            get {
                return this.opisField;
            }
            set {
                this.opisField = value;
            }
        }
        
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        /// <summary>
        /// Reads a wrapper such as
        /// &lt;zdjecia&gt;&lt;foto&gt;a.jpg&lt;/foto&gt;&lt;foto&gt;b.jpg&lt;/foto&gt;&lt;/zdjecia&gt;
        /// into the array {"a.jpg","b.jpg"}; IsNullable=false means entries are written as plain
        /// foto elements, never with xsi:nil.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("foto", IsNullable=false)]
        public string[] zdjecia {
            get {
                return this.zdjeciaField;
            }
            set {
                this.zdjeciaField = value;
            }
        }
        
        /// <summary>
        /// Decimal text is parsed with invariant XML rules, so "199.99" gives 199.99m while
        /// "199,99" makes the whole Deserialize call throw.
        /// </summary>
        public decimal cenanetto {
            get {
                return this.cenanettoField;
            }
            set {
                this.cenanettoField = value;
            }
        }
        
        public decimal cenabrutto {
            get {
                return this.cenabruttoField;
            }
            set {
                this.cenabruttoField = value;
            }
        }
        
        /// <summary>
        /// Here vat is a decimal, so "23" and "23.0" both read as 23m; polcanProdukt uses a byte
        /// for the same element.
        /// </summary>
        public decimal vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
            }
        }
        
        /// <summary>
        /// Stays 0 when the element is missing, because this class has no Specified flag for it,
        /// unlike polcanProdukt.
        /// </summary>
        public decimal cena_sugerowana_netto {
            get {
                return this.cena_sugerowana_nettoField;
            }
            set {
                this.cena_sugerowana_nettoField = value;
            }
        }
        
        public decimal cena_sugerowana_brutto {
            get {
                return this.cena_sugerowana_bruttoField;
            }
            set {
                this.cena_sugerowana_bruttoField = value;
            }
        }
        
        public string dostepnosc {
            get {
                return this.dostepnoscField;
            }
            set {
                this.dostepnoscField = value;
            }
        }
        
        /// <summary>
        /// Parsed as a byte, so only whole numbers 0 to 255 are accepted; text such as "1.0",
        /// "true" or "-1" makes deserialization fail.
        /// </summary>
        public byte promocja {
            get {
                return this.promocjaField;
            }
            set {
                this.promocjaField = value;
            }
        }
        
        public byte wyprzedaz {
            get {
                return this.wyprzedazField;
            }
            set {
                this.wyprzedazField = value;
            }
        }
        
        public byte nowosc {
            get {
                return this.nowoscField;
            }
            set {
                this.nowoscField = value;
            }
        }
        
        /// <summary>
        /// The element name is taken from the property, so the feed must spell it EAN in upper
        /// case.
        /// </summary>
        public string EAN {
            get {
                return this.eANField;
            }
            set {
                this.eANField = value;
            }
        }
        
        public string gwarancja {
            get {
                return this.gwarancjaField;
            }
            set {
                this.gwarancjaField = value;
            }
        }
        
        /// <summary>
        /// Works like zdjecia: a parametry wrapper whose parametr children become array entries,
        /// each read field by field into ofertaProduktParametr.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("parametr", IsNullable=false)]
        public ofertaProduktParametr[] parametry {
            get {
                return this.parametryField;
            }
            set {
                this.parametryField = value;
            }
        }
    }
    
    /// <summary>
    /// Maps an element with one foto child to a single string rather than a list.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class zdjecia {
        
        private string fotoField;
        
        public string foto {
            get {
                return this.fotoField;
            }
            set {
                this.fotoField = value;
            }
        }
    }
    
    /// <summary>
    /// Each parametr here carries its data as three child elements, e.g.
    /// &lt;nazwa&gt;Waga&lt;/nazwa&gt;&lt;jm&gt;kg&lt;/jm&gt;&lt;wartosc&gt;2&lt;/wartosc&gt;,
    /// unlike polcanProduktParametr, which uses an attribute and text.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ofertaProduktParametr {
        
        private string nazwaField;
        
        private string jmField;
        
        private string wartoscField;
        
        public string nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }
        
        public string jm {
            get {
                return this.jmField;
            }
            set {
                this.jmField = value;
            }
        }
        
        public string wartosc {
            get {
                return this.wartoscField;
            }
            set {
                this.wartoscField = value;
            }
        }
    }
    
    /// <summary>
    /// Trailer of an oferta document. Its three timing members are time-of-day values, and wyniki
    /// is an integer that must parse as a whole number.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ofertaStopka {
        
        private string koniecField;
        
        private System.DateTime sqlField;
        
        private System.DateTime xmlField;
        
        private System.DateTime czasField;
        
        private int wynikiField;
        
        public string koniec {
            get {
                return this.koniecField;
            }
            set {
                this.koniecField = value;
            }
        }
        
        /// <summary>
        /// DataType "time" makes the serializer read and write only a time-of-day string such as
        /// 00:00:01.5, so the date part of this DateTime carries no information from the document.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime sql {
            get {
                return this.sqlField;
            }
            set {
                this.sqlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime xml {
            get {
                return this.xmlField;
            }
            set {
                this.xmlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime czas {
            get {
                return this.czasField;
            }
            set {
                this.czasField = value;
            }
        }
        
        /// <summary>
        /// An absent wyniki element leaves 0, and non-integer text such as "12.0" fails the whole
        /// read.
        /// </summary>
        public int wyniki {
            get {
                return this.wynikiField;
            }
            set {
                this.wynikiField = value;
            }
        }
    }

    /// <summary>
    /// Second root layout. The element polcan carries a decimal wersja attribute and an oferta
    /// list, and shares no types with the oferta root class above.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class polcan {
        
        private polcanProdukt[] ofertaField;
        
        private decimal wersjaField;
        
        /// <summary>
        /// The oferta element is a wrapper whose produkt children (lowercase here) become array
        /// entries, e.g. &lt;oferta&gt;&lt;produkt/&gt;&lt;produkt/&gt;&lt;/oferta&gt; gives two
        /// items; a missing wrapper leaves the array null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("produkt", IsNullable=false)]
        public polcanProdukt[] oferta {
            get {
                return this.ofertaField;
            }
            set {
                this.ofertaField = value;
            }
        }
        
        /// <summary>
        /// Read from the root element's attribute with invariant decimal rules, so wersja="2.1"
        /// gives 2.1m and an absent attribute gives 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal wersja {
            get {
                return this.wersjaField;
            }
            set {
                this.wersjaField = value;
            }
        }
    }
    
    /// <summary>
    /// Same element set as ofertaProdukt, except that vat is a byte and the two suggested prices
    /// have Specified flags that record whether they were present.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class polcanProdukt {
        
        private string kategoriaField;
        
        private string producentField;
        
        private string kodField;
        
        private string nazwaField;
        
        private string idField;
        
        private string opisField;
        
        private string urlField;
        
        private string[] zdjeciaField;
        
        private decimal cenanettoField;
        
        private decimal cenabruttoField;
        
        /// <summary>
        /// Because vat is a byte, "23" reads as 23 but "23.0" or "8.5" makes deserialization throw.
        /// </summary>
        private byte vatField;
        
        private decimal cena_sugerowana_nettoField;
        
        /// <summary>
        /// Pairs with cena_sugerowana_netto through the serializer's NameSpecified convention;
        /// false is the default, so a freshly built object omits that element when serialized.
        /// </summary>
        private bool cena_sugerowana_nettoFieldSpecified;
        
        private decimal cena_sugerowana_bruttoField;
        
        private bool cena_sugerowana_bruttoFieldSpecified;
        
        private string dostepnoscField;
        
        private byte promocjaField;
        
        private byte wyprzedazField;
        
        private byte nowoscField;
        
        private string eANField;
        
        private string gwarancjaField;
        
        private polcanProduktParametr[] parametryField;
        
        public string kategoria {
            get {
                return this.kategoriaField;
            }
            set {
                this.kategoriaField = value;
            }
        }
        
        public string producent {
            get {
                return this.producentField;
            }
            set {
                this.producentField = value;
            }
        }
        
        public string kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
            }
        }
        
        public string nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }
        
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string opis {
            get {
                return this.opisField;
            }
            set {
                this.opisField = value;
            }
        }
        
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("foto", IsNullable=false)]
        public string[] zdjecia {
            get {
                return this.zdjeciaField;
            }
            set {
                this.zdjeciaField = value;
            }
        }
        
        public decimal cenanetto {
            get {
                return this.cenanettoField;
            }
            set {
                this.cenanettoField = value;
            }
        }
        
        public decimal cenabrutto {
            get {
                return this.cenabruttoField;
            }
            set {
                this.cenabruttoField = value;
            }
        }
        
        public byte vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
            }
        }
        
        public decimal cena_sugerowana_netto {
            get {
                return this.cena_sugerowana_nettoField;
            }
            set {
                this.cena_sugerowana_nettoField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore stops this flag from being read or written as its own element. The serializer
        /// sets it to true when cena_sugerowana_netto is present, and on writing it emits that
        /// element only while the flag is true. Setting the price without the flag drops the price
        /// from the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cena_sugerowana_nettoSpecified {
            get {
                return this.cena_sugerowana_nettoFieldSpecified;
            }
            set {
                this.cena_sugerowana_nettoFieldSpecified = value;
            }
        }
        
        public decimal cena_sugerowana_brutto {
            get {
                return this.cena_sugerowana_bruttoField;
            }
            set {
                this.cena_sugerowana_bruttoField = value;
            }
        }
        
        /// <summary>
        /// Same rule for cena_sugerowana_brutto: a read that sees no such element leaves this false
        /// and the price at 0, so check this flag before treating 0 as a real price.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cena_sugerowana_bruttoSpecified {
            get {
                return this.cena_sugerowana_bruttoFieldSpecified;
            }
            set {
                this.cena_sugerowana_bruttoFieldSpecified = value;
            }
        }
        
        public string dostepnosc {
            get {
                return this.dostepnoscField;
            }
            set {
                this.dostepnoscField = value;
            }
        }
        
        public byte promocja {
            get {
                return this.promocjaField;
            }
            set {
                this.promocjaField = value;
            }
        }
        
        public byte wyprzedaz {
            get {
                return this.wyprzedazField;
            }
            set {
                this.wyprzedazField = value;
            }
        }
        
        public byte nowosc {
            get {
                return this.nowoscField;
            }
            set {
                this.nowoscField = value;
            }
        }
        
        public string EAN {
            get {
                return this.eANField;
            }
            set {
                this.eANField = value;
            }
        }
        
        public string gwarancja {
            get {
                return this.gwarancjaField;
            }
            set {
                this.gwarancjaField = value;
            }
        }
        
        /// <summary>
        /// Each parametr child becomes one polcanProduktParametr, whose name sits in an attribute
        /// and whose value is the element text.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("parametr", IsNullable=false)]
        public polcanProduktParametr[] parametry {
            get {
                return this.parametryField;
            }
            set {
                this.parametryField = value;
            }
        }
    }
    
    /// <summary>
    /// Maps markup such as &lt;parametr nazwa="Kolor"&gt;czarny&lt;/parametr&gt;, where nazwa is
    /// "Kolor" and Value is "czarny".
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class polcanProduktParametr {
        
        private string nazwaField;
        
        private string valueField;
        
        /// <summary>
        /// Read from the nazwa attribute, not a child element, so a parametr written in the
        /// ofertaProduktParametr style leaves this null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }
        
        /// <summary>
        /// XmlText binds the element's character content to this string. An empty parametr element
        /// leaves it null or empty, never throwing, since the text is not parsed.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
