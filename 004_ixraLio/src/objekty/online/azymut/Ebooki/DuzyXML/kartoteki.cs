/*
 * Object model that XmlSerializer binds to a kartoteki XML document: a root holding repeated
 * kartoteka records, each with text fields, a wydawca element, contributor lists, tematyka
 * entries, link elements, opis text and a list of issues carrying decimal prices. Deserialising
 * fills the private fields through the setters, and the nested classes follow the XML nesting
 * one-to-one. Attribute-bound members carry XmlAttribute, and element text lands in a Value
 * property marked XmlText. Every string property except kartoteka id reads through
 * StringExt.ReturnEmptyIfNull, so callers get trimmed text and never null, even for a missing or
 * xsi:nil element.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.azymut.Ebooki.DuzyXML
{
    /// <summary>
    /// The root type has an empty XmlRoot Namespace, so the document element must be
    /// &lt;kartoteki&gt; with no namespace. Any other name or a default namespace makes
    /// XmlSerializer.Deserialize throw InvalidOperationException. AnonymousType=true, set on every
    /// class here, concerns how the type is described in a schema.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class kartoteki {
        
        private List<kartotekiKartoteka> kartotekaField;
        
        /// <summary>
        /// XmlElement with a name on a List makes each kartoteka child of the root one list item,
        /// in document order, with no wrapping element between root and records.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("kartoteka")]
        public List<kartotekiKartoteka> kartoteka {
            get {
                return this.kartotekaField;
            }
            set {
                this.kartotekaField = value;
            }
        }
    }

    /// <summary>
    /// One catalogue record. Members without an XmlAttribute or XmlArrayItem marker bind to child
    /// elements named exactly like the property, so renaming a property changes which XML element
    /// it accepts.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class kartotekiKartoteka {
        
        private string idField;
        
        private string tytulField;
        
        private string podtytulField;
        
        private kartotekiKartotekaWydawca wydawcaField;
        
        private string eanField;
        
        private string isbnField;
        
        private string isbn_wersji_papierowejField;
        
        private string isbn_seriiField;
        
        private string issnField;
        
        private string rok_wydaniaField;
        
        private string miejscowoscField;
        
        private string wydanieField;
        
        private string tytul_tomuField;
        
        private string numer_tomuField;
        
        private string liczba_tomowField;
        
        private kartotekiKartotekaTworcy tworcyField;
        
        private kartotekiKartotekaJezyki jezykiField;
        
        private List<kartotekiKartotekaP> tematykaField;
        
        /// <summary>
        /// Typed as object, so no model is applied to serie content; spis_tresci, kartoteka_glowna,
        /// numer_rozdzialu and tytul_rozdzialu are handled the same way.
        /// </summary>
        private object serieField;
        
        private kartotekiKartotekaTyp typField;
        
        private kartotekiKartotekaAtrybuty atrybutyField;
        
        private kartotekiKartotekaSkany skanyField;
        
        private kartotekiKartotekaDodatki dodatkiField;
        
        private string opis_krotkiField;
        
        private kartotekiKartotekaOpis opisField;
        
        private object spis_tresciField;
        
        private string grField;
        
        private List<kartotekiKartotekaIssuesIssue> issuesField;
        
        /// <summary>
        /// DateTime is not nullable, so a record without a dystrybucja_do element keeps
        /// default(DateTime), that is DateTime.MinValue, rather than null.
        /// </summary>
        private System.DateTime dystrybucja_doField;
        
        private object kartoteka_glownaField;
        
        private object numer_rozdzialuField;
        
        private object tytul_rozdzialuField;
        
        /// <summary>
        /// Returned as stored, without the StringExt trimming the other string properties apply, so
        /// it can be null or keep surrounding whitespace.
        /// </summary>
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <summary>
        /// The setter stores the raw XML text and the getter normalises on every read. A stored "
        /// abc " reads back as "abc", and null or "   " reads back as "".
        /// </summary>
        public string tytul {
            get {
               return StringExt.ReturnEmptyIfNull(this.tytulField);
            }
            set {
                this.tytulField = value;
            }
        }
        
        /// <summary>
        /// IsNullable=true lets the element arrive as xsi:nil, which leaves the field null while
        /// the getter still returns "". When serialising, XmlSerializer reads the getter, so a null
        /// field is written as an empty element, not as xsi:nil. This holds for every trimmed
        /// property marked IsNullable.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string podtytul {
            get {
                return StringExt.ReturnEmptyIfNull(this.podtytulField);
            }
            set {
                this.podtytulField = value;
            }
        }
        
        /// <summary>
        /// Nested objects are not defaulted: wydawca stays null when the element is absent, so
        /// check it before reading id or Value.
        /// </summary>
        public kartotekiKartotekaWydawca wydawca {
            get {
                return this.wydawcaField;
            }
            set {
                this.wydawcaField = value;
            }
        }
        
        /// <summary>
        /// An xsi:nil ean and a missing ean both read as "", so the getter cannot tell them apart.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ean {
            get {
                return StringExt.ReturnEmptyIfNull(this.eanField);
            }
            set {
                this.eanField = value;
            }
        }
        
        /// <summary>
        /// Kept as a string, so hyphens or letters in the value pass through unchanged apart from
        /// trimming.
        /// </summary>
        public string isbn {
            get {
                return StringExt.ReturnEmptyIfNull(this.isbnField);
            }
            set {
                this.isbnField = value;
            }
        }
        
        /// <summary>
        /// Holds a separate ISBN value from isbn; both go through the same trimming and nil
        /// handling.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string isbn_wersji_papierowej {
            get {
                return StringExt.ReturnEmptyIfNull(this.isbn_wersji_papierowejField);
            }
            set {
                this.isbn_wersji_papierowejField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string isbn_serii {
            get {
                return StringExt.ReturnEmptyIfNull(this.isbn_seriiField);
            }
            set {
                this.isbn_seriiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string issn
        {
            get
            {
                return StringExt.ReturnEmptyIfNull(this.issnField);
            }
            set
            {
                this.issnField = value;
            }
        }
        
        /// <summary>
        /// A string, not a number: any text the feed sends is accepted, and an absent value reads
        /// as "" rather than 0.
        /// </summary>
        public string rok_wydania
        {
            get
            {
                return StringExt.ReturnEmptyIfNull(this.rok_wydaniaField);
            }
            set
            {
                this.rok_wydaniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string miejscowosc {
            get {
                return StringExt.ReturnEmptyIfNull(this.miejscowoscField);
            }
            set {
                this.miejscowoscField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string wydanie {
            get {
                return StringExt.ReturnEmptyIfNull(this.wydanieField);
            }
            set {
                this.wydanieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tytul_tomu {
            get {
                return StringExt.ReturnEmptyIfNull(this.tytul_tomuField);
            }
            set {
                this.tytul_tomuField = value;
            }
        }
        
        /// <summary>
        /// A string, so parse it before any arithmetic. An absent value reads as "", and
        /// int.Parse("") throws FormatException.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string numer_tomu {
            get {
                return StringExt.ReturnEmptyIfNull(this.numer_tomuField);
            }
            set {
                this.numer_tomuField = value;
            }
        }
        
        /// <summary>
        /// Same string rules as numer_tomu; nothing here checks that numer_tomu is within
        /// liczba_tomow.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string liczba_tomow {
            get {
                return StringExt.ReturnEmptyIfNull(this.liczba_tomowField);
            }
            set {
                this.liczba_tomowField = value;
            }
        }
        
        /// <summary>
        /// Container for the contributor roles, null when the tworcy element is absent.
        /// </summary>
        public kartotekiKartotekaTworcy tworcy {
            get {
                return this.tworcyField;
            }
            set {
                this.tworcyField = value;
            }
        }
        
        /// <summary>
        /// Null when jezyki is absent; the wrapper itself holds only one p entry.
        /// </summary>
        public kartotekiKartotekaJezyki jezyki {
            get {
                return this.jezykiField;
            }
            set {
                this.jezykiField = value;
            }
        }
        
        /// <summary>
        /// XmlArrayItem("p") expects a wrapper element with p children, e.g. &lt;tematyka&gt;&lt;p
        /// id="12" glowna="1"&gt;text&lt;/p&gt;&lt;/tematyka&gt; gives one item with id 12, glowna
        /// 1 and Value "text". With IsNullable=false, items are never written as xsi:nil.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("p", IsNullable=false)]
        public List<kartotekiKartotekaP> tematyka {
            get {
                return this.tematykaField;
            }
            set {
                this.tematykaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public object serie {
            get {
                return this.serieField;
            }
            set {
                this.serieField = value;
            }
        }
        
        public kartotekiKartotekaTyp typ {
            get {
                return this.typField;
            }
            set {
                this.typField = value;
            }
        }
        
        public kartotekiKartotekaAtrybuty atrybuty {
            get {
                return this.atrybutyField;
            }
            set {
                this.atrybutyField = value;
            }
        }
        
        /// <summary>
        /// Holds a single url child; null when skany is absent.
        /// </summary>
        public kartotekiKartotekaSkany skany
        {
            get
            {
                return this.skanyField;
            }
            set
            {
                this.skanyField = value;
            }
        }
        
        /// <summary>
        /// With IsNullable=true, an xsi:nil dodatki element and an absent one both leave this null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public kartotekiKartotekaDodatki dodatki
        {
            get
            {
                return this.dodatkiField;
            }
            set
            {
                this.dodatkiField = value;
            }
        }
        
        /// <summary>
        /// A plain trimmed string, while opis is a nested object carrying an html attribute next to
        /// its text.
        /// </summary>
        public string opis_krotki {
            get {
                return StringExt.ReturnEmptyIfNull(this.opis_krotkiField);
            }
            set {
                this.opis_krotkiField = value;
            }
        }
        
        /// <summary>
        /// Null when opis is absent; read opis.Value for the text only after a null check.
        /// </summary>
        public kartotekiKartotekaOpis opis {
            get {
                return this.opisField;
            }
            set {
                this.opisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public object spis_tresci {
            get {
                return this.spis_tresciField;
            }
            set {
                this.spis_tresciField = value;
            }
        }
        
        /// <summary>
        /// A trimmed string like the other text fields, read as "" when the element is missing.
        /// </summary>
        public string gr {
            get {
                return StringExt.ReturnEmptyIfNull(this.grField);
            }
            set {
                this.grField = value;
            }
        }
        
        /// <summary>
        /// Expects an issues wrapper with issue children; each becomes one
        /// kartotekiKartotekaIssuesIssue in document order.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("issue", IsNullable=false)]
        public List<kartotekiKartotekaIssuesIssue> issues
        {
            get
            {
                return this.issuesField;
            }
            set
            {
                this.issuesField = value;
            }
        }
        
        /// <summary>
        /// DataType="date" binds xs:date text in yyyy-MM-dd form and writes only the date part, so
        /// any time of day in the DateTime is dropped on output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dystrybucja_do {
            get {
                return this.dystrybucja_doField;
            }
            set {
                this.dystrybucja_doField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public object kartoteka_glowna {
            get {
                return this.kartoteka_glownaField;
            }
            set {
                this.kartoteka_glownaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public object numer_rozdzialu {
            get {
                return this.numer_rozdzialuField;
            }
            set {
                this.numer_rozdzialuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public object tytul_rozdzialu {
            get {
                return this.tytul_rozdzialuField;
            }
            set {
                this.tytul_rozdzialuField = value;
            }
        }
    }

    /// <summary>
    /// wydawca element with a numeric id attribute and the name as element text. For example,
    /// &lt;wydawca id="345"&gt;Name&lt;/wydawca&gt; gives id 345 and Value "Name".
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class kartotekiKartotekaWydawca {
        
        private uint idField;
        
        private string valueField;
        
        /// <summary>
        /// A uint attribute: a negative, empty or non-numeric id makes deserialisation throw, and
        /// an absent attribute leaves 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <summary>
        /// XmlText binds the element's character content, so markup inside wydawca would not reach
        /// this property.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return StringExt.ReturnEmptyIfNull(this.valueField);
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// Each role is an optional child element. The five text roles share the
    /// kartotekiKartotekaTworcyAutorzy shape, a list of p strings, while lektorzy uses a separate
    /// class of the same shape.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class kartotekiKartotekaTworcy {
        
        private kartotekiKartotekaTworcyAutorzy autorzyField;
        
        private kartotekiKartotekaTworcyAutorzy redakcjaField;
        
        private kartotekiKartotekaTworcyAutorzy tlumaczeField;
        
        private kartotekiKartotekaTworcyAutorzy ilustracjeField;
        
        private kartotekiKartotekaTworcyAutorzy fotografieField;
        
        private kartotekiKartotekaTworcyLektorzy lektorzyField;
        
        public kartotekiKartotekaTworcyAutorzy autorzy {
            get {
                return this.autorzyField;
            }
            set {
                this.autorzyField = value;
            }
        }
        
        /// <summary>
        /// Same type as autorzy, so the same p-list layout applies under a redakcja element;
        /// xsi:nil or absence both leave it null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public kartotekiKartotekaTworcyAutorzy redakcja {
            get {
                return this.redakcjaField;
            }
            set {
                this.redakcjaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public kartotekiKartotekaTworcyAutorzy tlumacze {
            get {
                return this.tlumaczeField;
            }
            set {
                this.tlumaczeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public kartotekiKartotekaTworcyAutorzy ilustracje {
            get {
                return this.ilustracjeField;
            }
            set {
                this.ilustracjeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public kartotekiKartotekaTworcyAutorzy fotografie {
            get {
                return this.fotografieField;
            }
            set {
                this.fotografieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public kartotekiKartotekaTworcyLektorzy lektorzy {
            get {
                return this.lektorzyField;
            }
            set {
                this.lektorzyField = value;
            }
        }
    }

    /// <summary>
    /// List items are not passed through StringExt, so names keep whatever whitespace the feed has,
    /// and an empty &lt;p/&gt; yields an empty string item.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class kartotekiKartotekaTworcyAutorzy {
        
        private List<string> pField;
        
        /// <summary>
        /// One name per p element, in the order of the feed.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public List<string> p {
            get {
                return this.pField;
            }
            set {
                this.pField = value;
            }
        }
    }

    /// <summary>
    /// Same layout as kartotekiKartotekaTworcyAutorzy but a distinct type, so changing one does not
    /// change how the other binds.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class kartotekiKartotekaTworcyLektorzy {
        
        private List<string> pField;
        
        [System.Xml.Serialization.XmlElementAttribute("p")]
        public List<string> p {
            get {
                return this.pField;
            }
            set {
                this.pField = value;
            }
        }
    }

    /// <summary>
    /// Binds a single p object rather than a list, so at most one language is held per record.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class kartotekiKartotekaJezyki {
        
        private kartotekiKartotekaJezykiP pField;
        

        public kartotekiKartotekaJezykiP p {
            get {
                return this.pField;
            }
            set {
                this.pField = value;
            }
        }
    }

    /// <summary>
    /// Language entry whose id attribute is text, unlike the int id of kartotekiKartotekaP. Both id
    /// and the element text are trimmed on read.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class kartotekiKartotekaJezykiP {
        
        private string idField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return StringExt.ReturnEmptyIfNull(this.idField);
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return StringExt.ReturnEmptyIfNull(this.valueField);
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// Subject entry used by tematyka, with id and glowna as numeric attributes and the subject
    /// text in Value.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class kartotekiKartotekaP {
        
        private int idField;
        
        private byte glownaField;
        
        private bool glownaFieldSpecified;
        
        private string valueField;
        
        /// <summary>
        /// An int attribute: non-numeric text throws during deserialisation, and an absent
        /// attribute leaves 0.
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
        /// A byte attribute, so only 0 to 255 is accepted and anything else throws. An absent
        /// attribute also reads as 0, which is why glownaSpecified exists.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte glowna {
            get {
                return this.glownaField;
            }
            set {
                this.glownaField = value;
            }
        }
        
        /// <summary>
        /// Follows XmlSerializer's &lt;name&gt;Specified convention: it is set true when glowna is
        /// present in the XML, and glowna is written out only when this is true. XmlIgnore keeps
        /// the flag itself out of the XML. For example, &lt;p id="3"&gt;x&lt;/p&gt; gives glowna 0
        /// with false, while glowna="0" gives 0 with true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool glownaSpecified {
            get {
                return this.glownaFieldSpecified;
            }
            set {
                this.glownaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return StringExt.ReturnEmptyIfNull(this.valueField);
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// Type element holding a kod attribute plus element text, both trimmed on read.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class kartotekiKartotekaTyp {
        
        private string kodField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kod {
            get {
                return StringExt.ReturnEmptyIfNull(this.kodField);
            }
            set {
                this.kodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return StringExt.ReturnEmptyIfNull(this.valueField);
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// strony and czas are strings, so the values arrive unparsed; xsi:nil or absence both read as
    /// "".
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class kartotekiKartotekaAtrybuty {
        
        private string stronyField;
        
        private string czasField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string strony {
            get {
                return StringExt.ReturnEmptyIfNull(this.stronyField);
            }
            set {
                this.stronyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string czas
        {
            get
            {
                return StringExt.ReturnEmptyIfNull(this.czasField);
            }
            set
            {
                this.czasField = value;
            }
        }
    }

    /// <summary>
    /// Wraps one url element, whose link is its text and whose metadata sits in attributes.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class kartotekiKartotekaSkany {
        
        private kartotekiKartotekaSkanyUrl urlField;
        
        public kartotekiKartotekaSkanyUrl url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class kartotekiKartotekaSkanyUrl {
        
        private uint etagField;
        
        private string formatField;
        
        private string typField;
        
        private string valueField;
        
        /// <summary>
        /// A uint attribute: negative or non-numeric values throw on read, and an absent attribute
        /// leaves 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint etag {
            get {
                return this.etagField;
            }
            set {
                this.etagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string format {
            get {
                return StringExt.ReturnEmptyIfNull(this.formatField);
            }
            set {
                this.formatField = value;
            }
        }
        
        /// <summary>
        /// Text here, whereas kartotekiKartotekaDodatkiUrl.typ is a byte; the same attribute name
        /// binds to different types in the two classes.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string typ {
            get {
                return StringExt.ReturnEmptyIfNull(this.typField);
            }
            set {
                this.typField = value;
            }
        }
        
        /// <summary>
        /// The link itself, read trimmed; an empty url element reads as "".
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return StringExt.ReturnEmptyIfNull(this.valueField);
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// Same wrapper shape as kartotekiKartotekaSkany, but its url child has more attributes.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class kartotekiKartotekaDodatki {
        
        private kartotekiKartotekaDodatkiUrl urlField;
        
        public kartotekiKartotekaDodatkiUrl url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class kartotekiKartotekaDodatkiUrl {
        
        private string formatField;
        
        private string nazwaField;
        
        private uint rozField;
        
        private byte typField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string format {
            get {
                return StringExt.ReturnEmptyIfNull(this.formatField);
            }
            set {
                this.formatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nazwa {
            get {
                return StringExt.ReturnEmptyIfNull(this.nazwaField);
            }
            set {
                this.nazwaField = value;
            }
        }
        
        /// <summary>
        /// A uint attribute, so values above 4294967295 or below 0 fail deserialisation; absent
        /// means 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint roz {
            get {
                return this.rozField;
            }
            set {
                this.rozField = value;
            }
        }
        
        /// <summary>
        /// A byte attribute, so a typ above 255 throws on read.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte typ {
            get {
                return this.typField;
            }
            set {
                this.typField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return StringExt.ReturnEmptyIfNull(this.valueField);
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// html is a byte flag attribute next to the description text. The getter changes nothing in
    /// the text except surrounding whitespace.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class kartotekiKartotekaOpis {
        
        private byte htmlField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte html {
            get {
                return this.htmlField;
            }
            set {
                this.htmlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return StringExt.ReturnEmptyIfNull(this.valueField);
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// Models an issues element holding one issue child, while kartotekiKartoteka.issues binds the
    /// list form through XmlArrayItem instead.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class kartotekiKartotekaIssues
    {
        
        private kartotekiKartotekaIssuesIssue issueField;
        
        public kartotekiKartotekaIssuesIssue issue
        {
            get
            {
                return this.issueField;
            }
            set
            {
                this.issueField = value;
            }
        }
    }

    /// <summary>
    /// One issue of a record: id and name as trimmed text, decimal amounts, and a nested attribute
    /// block.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class kartotekiKartotekaIssuesIssue
    {
        
        private string issue_idField;
        
        private string nazwaField;
        
        private decimal cena_det_brField;
        
        private decimal vat_procField;
        
        private kartotekiKartotekaIssuesIssueAtrybuty atrybutyField;
        
        private decimal cena_zak_brField;
        
        private bool cena_zak_brFieldSpecified;

        public string issue_id {
            get {
                return StringExt.ReturnEmptyIfNull(this.issue_idField);
            }
            set {
                this.issue_idField = value;
            }
        }
        
        public string nazwa {
            get {
                return StringExt.ReturnEmptyIfNull(this.nazwaField);
            }
            set {
                this.nazwaField = value;
            }
        }
        
        /// <summary>
        /// Decimal elements are parsed in XML number format regardless of thread culture, so
        /// "12.50" works and "12,50" throws. A missing element leaves 0, which cannot be told apart
        /// from a real zero.
        /// </summary>
        public decimal cena_det_br {
            get {
                return this.cena_det_brField;
            }
            set {
                this.cena_det_brField = value;
            }
        }
        
        public decimal vat_proc {
            get {
                return this.vat_procField;
            }
            set {
                this.vat_procField = value;
            }
        }
        
        /// <summary>
        /// Null when the issue has no atrybuty element; check it before reading format or the
        /// nested members.
        /// </summary>
        public kartotekiKartotekaIssuesIssueAtrybuty atrybuty {
            get {
                return this.atrybutyField;
            }
            set {
                this.atrybutyField = value;
            }
        }
        
        public decimal cena_zak_br {
            get {
                return this.cena_zak_brField;
            }
            set {
                this.cena_zak_brField = value;
            }
        }
        
        /// <summary>
        /// Unlike cena_det_br, cena_zak_br has a Specified flag, so callers can tell an absent
        /// cena_zak_br (false) from an explicit 0 (true). On output, cena_zak_br is written only
        /// when the flag is true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cena_zak_brSpecified
        {
            get
            {
                return this.cena_zak_brFieldSpecified;
            }
            set
            {
                this.cena_zak_brFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// format is trimmed text; the other members are nested element types, except liczba_urzadzen,
    /// which is an untyped object.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class kartotekiKartotekaIssuesIssueAtrybuty
    {
        
        private string formatField;
        
        private kartotekiKartotekaIssuesIssueAtrybutyDrm drmField;
        
        private object liczba_urzadzenField;
        
        private kartotekiKartotekaIssuesIssueAtrybutyDruk drukField;
        
        private kartotekiKartotekaIssuesIssueAtrybutyKopiowanie kopiowanieField;
        
        private kartotekiKartotekaIssuesIssueAtrybutyRozmiar rozmiarField;
        
        public string format {
            get {
                return StringExt.ReturnEmptyIfNull(this.formatField);
            }
            set {
                this.formatField = value;
            }
        }

        public kartotekiKartotekaIssuesIssueAtrybutyDrm drm {
            get {
                return this.drmField;
            }
            set {
                this.drmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public object liczba_urzadzen {
            get {
                return this.liczba_urzadzenField;
            }
            set {
                this.liczba_urzadzenField = value;
            }
        }
        
        public kartotekiKartotekaIssuesIssueAtrybutyDruk druk {
            get {
                return this.drukField;
            }
            set {
                this.drukField = value;
            }
        }
        
        public kartotekiKartotekaIssuesIssueAtrybutyKopiowanie kopiowanie {
            get {
                return this.kopiowanieField;
            }
            set {
                this.kopiowanieField = value;
            }
        }
        
        public kartotekiKartotekaIssuesIssueAtrybutyRozmiar rozmiar {
            get {
                return this.rozmiarField;
            }
            set {
                this.rozmiarField = value;
            }
        }
    }
}
