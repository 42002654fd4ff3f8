/*
 * Maps the azymut XML catalogue for XmlSerializer: a stuff root with a transactionId attribute and
 * four wrapped lists of book, item, zap and itemTematyka elements. Each book holds its details as
 * child elements, plus an atrybuty block and indeks and dzial as attributes. The other list
 * entries are small attribute-only records carrying an index with a date, or a symbol with a
 * description. Numeric and date properties are parsed during loading, so a bad or empty value
 * there fails the whole document rather than one entry.
 */
namespace ixraLio.objekty.online.azymut.DuzyXML 
{
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System;
    
    /// <summary>
    /// The root is matched by the name stuff with an empty namespace, so a document whose root sits
    /// in another XML namespace is not accepted.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public class stuff {
		
		private List<stuffBook> booksField;
		
		private List<stuffItem> newField;
		
		private List<stuffZap> zapowiedziField;
		
		private List<stuffItemTematyka> tematykiField;
		
		private string transactionIdField;
		
		/// <summary>
		/// Each list property reads a wrapper element of its own name, whose repeated children use
		/// the item name given here; for example, books contains book elements. A missing wrapper
		/// leaves the list null.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItemAttribute("book", IsNullable=false)]
		public List<stuffBook> books {
			get {
				return this.booksField;
			}
			set {
				this.booksField = value;
			}
		}
		
		[System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
		public List<stuffItem> @new {
			get {
				return this.newField;
			}
			set {
				this.newField = value;
			}
		}
		
		[System.Xml.Serialization.XmlArrayItemAttribute("zap", IsNullable=false)]
		public List<stuffZap> zapowiedzi {
			get {
				return this.zapowiedziField;
			}
			set {
				this.zapowiedziField = value;
			}
		}
		
		[System.Xml.Serialization.XmlArrayItemAttribute("itemTematyka", IsNullable=false)]
		public List<stuffItemTematyka> tematyki {
			get {
				return this.tematykiField;
			}
			set {
				this.tematykiField = value;
			}
		}
		
		/// <summary>
		/// transactionId is read from an attribute on the root element, not from a child element.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string transactionId {
			get {
				return this.transactionIdField;
			}
			set {
				this.transactionIdField = value;
			}
		}
	}
	
    /// <summary>
    /// The element name book comes from the XmlArrayItem on books, not from this class name.
    /// AnonymousType keeps the class name out of the matching.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class stuffBook {
		
		private string autorzyField;
		
		private string redakcjaField;
		
		private string tytulField;
		
		private string wydawcaField;
		
		private string podtytulField;
		
		/// <summary>
		/// The int, ushort and decimal fields are parsed from element text during loading. An
		/// absent element leaves 0, while an empty or non-numeric one makes deserialization fail.
		/// </summary>
		private int liczbatomoField;
		
		private int nrkolejnytField;
		
		private string tytultomuField;
		
		private string jezykorygField;
		
		private string tytulorygField;
		
		private string tlumaczeField;
		
		private string jezykiField;
		
		private string seriacyklField;
		
		private string tematykaField;
		
		private string kodwydawcyField;
		
		private string wydanieField;
		
		/// <summary>
		/// rokwyd is a ushort, so a year up to 65535 fits and a negative value fails to load.
		/// </summary>
		private ushort rokwydField;
		
		private int objetoscField;
		
		private string formatField;
		
		private string oprawaField;
		
		/// <summary>
		/// Decimals are read in the culture-independent XML form, whatever the machine's regional
		/// settings. For example, 12.50 loads as 12.5, while 12,50 with a comma fails.
		/// </summary>
		private decimal ciezarField;
		
		private string isbnField;
		
		private string issnField;
		
		private string uwagiField;
		
		private string isbnseriiField;
		
		private string opisField;
		
		private string miejscowoscField;
		
		private string kod_paskowyField;
		
		private int wysokoscField;
		
		private string typ_pubField;
		
		/// <summary>
		/// image holds an int, so only whole-number text loads into it.
		/// </summary>
		private int imageField;
		
		private string kompl1Field;
		
		private string kompl2Field;
		
		private decimal cenaDetField;
		
		private decimal cenaHurtField;
		
		private string pkwiuField;
		
		private stuffBooksBookAtrybuty atrybutyField;
		
		private string indeksField;
		
		private string dzialField;
		
		public string autorzy {
			get {
				return this.autorzyField;
			}
			set {
				this.autorzyField = value;
			}
		}
		
		public string redakcja {
			get {
				return this.redakcjaField;
			}
			set {
				this.redakcjaField = value;
			}
		}
		
		public string tytul {
			get {
				return this.tytulField;
			}
			set {
				this.tytulField = value;
			}
		}
		
		public string wydawca {
			get {
				return this.wydawcaField;
			}
			set {
				this.wydawcaField = value;
			}
		}
		
		public string podtytul {
			get {
				return this.podtytulField;
			}
			set {
				this.podtytulField = value;
			}
		}
		
		public int liczbatomo {
			get {
				return this.liczbatomoField;
			}
			set {
				this.liczbatomoField = value;
			}
		}
		
		public int nrkolejnyt {
			get {
				return this.nrkolejnytField;
			}
			set {
				this.nrkolejnytField = value;
			}
		}
		
		public string tytultomu {
			get {
				return this.tytultomuField;
			}
			set {
				this.tytultomuField = value;
			}
		}
		
		public string jezykoryg {
			get {
				return this.jezykorygField;
			}
			set {
				this.jezykorygField = value;
			}
		}
		
		public string tytuloryg {
			get {
				return this.tytulorygField;
			}
			set {
				this.tytulorygField = value;
			}
		}
		
		public string tlumacze {
			get {
				return this.tlumaczeField;
			}
			set {
				this.tlumaczeField = value;
			}
		}
		
		public string jezyki {
			get {
				return this.jezykiField;
			}
			set {
				this.jezykiField = value;
			}
		}
		
		public string seriacykl {
			get {
				return this.seriacyklField;
			}
			set {
				this.seriacyklField = value;
			}
		}
		
		public string tematyka {
			get {
				return this.tematykaField;
			}
			set {
				this.tematykaField = value;
			}
		}
		
		public string kodwydawcy {
			get {
				return this.kodwydawcyField;
			}
			set {
				this.kodwydawcyField = value;
			}
		}
		
		public string wydanie {
			get {
				return this.wydanieField;
			}
			set {
				this.wydanieField = value;
			}
		}
		
		public ushort rokwyd {
			get {
				return this.rokwydField;
			}
			set {
				this.rokwydField = value;
			}
		}
		
		public int objetosc {
			get {
				return this.objetoscField;
			}
			set {
				this.objetoscField = value;
			}
		}
		
		public string format {
			get {
				return this.formatField;
			}
			set {
				this.formatField = value;
			}
		}
		
		public string oprawa {
			get {
				return this.oprawaField;
			}
			set {
				this.oprawaField = value;
			}
		}
		
		public decimal ciezar {
			get {
				return this.ciezarField;
			}
			set {
				this.ciezarField = value;
			}
		}
		
		public string isbn {
			get {
				return this.isbnField;
			}
			set {
				this.isbnField = value;
			}
		}
		
		public string issn {
			get {
				return this.issnField;
			}
			set {
				this.issnField = value;
			}
		}
		
		public string uwagi {
			get {
				return this.uwagiField;
			}
			set {
				this.uwagiField = value;
			}
		}
		
		/// <summary>
		/// The element name isbn-serii contains a hyphen that a C# identifier cannot, so XmlElement
		/// maps it onto isbnserii.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("isbn-serii")]
		public string isbnserii {
			get {
				return this.isbnseriiField;
			}
			set {
				this.isbnseriiField = value;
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
		
		public string miejscowosc {
			get {
				return this.miejscowoscField;
			}
			set {
				this.miejscowoscField = value;
			}
		}
		
		public string kod_paskowy {
			get {
				return this.kod_paskowyField;
			}
			set {
				this.kod_paskowyField = value;
			}
		}
		
		public int wysokosc {
			get {
				return this.wysokoscField;
			}
			set {
				this.wysokoscField = value;
			}
		}
		
		public string typ_pub {
			get {
				return this.typ_pubField;
			}
			set {
				this.typ_pubField = value;
			}
		}
		
		public int image {
			get {
				return this.imageField;
			}
			set {
				this.imageField = value;
			}
		}
		
		public string kompl1 {
			get {
				return this.kompl1Field;
			}
			set {
				this.kompl1Field = value;
			}
		}
		
		public string kompl2 {
			get {
				return this.kompl2Field;
			}
			set {
				this.kompl2Field = value;
			}
		}
		
		public decimal cenaDet {
			get {
				return this.cenaDetField;
			}
			set {
				this.cenaDetField = value;
			}
		}
		
		public decimal cenaHurt {
			get {
				return this.cenaHurtField;
			}
			set {
				this.cenaHurtField = value;
			}
		}
		
		public string pkwiu {
			get {
				return this.pkwiuField;
			}
			set {
				this.pkwiuField = value;
			}
		}
		
		public stuffBooksBookAtrybuty atrybuty {
			get {
				return this.atrybutyField;
			}
			set {
				this.atrybutyField = value;
			}
		}
		
		/// <summary>
		/// indeks and dzial come from attributes on the book element itself, not from child
		/// elements.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string indeks {
			get {
				return this.indeksField;
			}
			set {
				this.indeksField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string dzial {
			get {
				return this.dzialField;
			}
			set {
				this.dzialField = value;
			}
		}
	}
	
    /// <summary>
    /// Groups nosnik_glowny, the nosnik_ilosc count, a nosniki block and the kategorie list read
    /// from k elements.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class stuffBooksBookAtrybuty {
		
		private stuffBooksBookAtrybutyNosnik_glowny nosnik_glownyField;
		
		private int nosnik_iloscField;
		
		private stuffBooksBookAtrybutyNosniki nosnikiField;
		
		private List<stuffBooksBookAtrybutyK> kategorieField;
		
		public stuffBooksBookAtrybutyNosnik_glowny nosnik_glowny {
			get {
				return this.nosnik_glownyField;
			}
			set {
				this.nosnik_glownyField = value;
			}
		}
		
		public int nosnik_ilosc {
			get {
				return this.nosnik_iloscField;
			}
			set {
				this.nosnik_iloscField = value;
			}
		}
		
		public stuffBooksBookAtrybutyNosniki nosniki {
			get {
				return this.nosnikiField;
			}
			set {
				this.nosnikiField = value;
			}
		}
		
		/// <summary>
		/// Each k element inside kategorie becomes one entry, so a book with three k children gets
		/// a three-item list. A book with no kategorie element leaves the list null.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItemAttribute("k", IsNullable=false)]
		public List<stuffBooksBookAtrybutyK> kategorie {
			get {
				return this.kategorieField;
			}
			set {
				this.kategorieField = value;
			}
		}
	}
	
    /// <summary>
    /// Holds one nosnik object rather than a collection, so several nosnik children cannot all be
    /// kept.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class stuffBooksBookAtrybutyNosniki {
		
		private stuffBooksBookAtrybutyNosnikiNosnik nosnikField;
		
		public stuffBooksBookAtrybutyNosnikiNosnik nosnik {
			get {
				return this.nosnikField;
			}
			set {
				this.nosnikField = value;
			}
		}
	}
	
    /// <summary>
    /// nazwa is a child element, while lp and typ are attributes of the nosnik element. lp is an
    /// int and must parse as a whole number.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class stuffBooksBookAtrybutyNosnikiNosnik {
		
		private string nazwaField;
		
		private int lpField;
		
		private string typField;
		
		public string nazwa {
			get {
				return this.nazwaField;
			}
			set {
				this.nazwaField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public int lp {
			get {
				return this.lpField;
			}
			set {
				this.lpField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string typ {
			get {
				return this.typField;
			}
			set {
				this.typField = value;
			}
		}
	}
	
    /// <summary>
    /// Holds one category entry: id and nazwa come from attributes of k, and Value from its text.
    /// For example, a k element with id 5 and text Fantasy gives id 5 and Value Fantasy.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class stuffBooksBookAtrybutyK {
		
		private int idField;
		
		private string nazwaField;
		
		private string valueField;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public int id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string nazwa {
			get {
				return this.nazwaField;
			}
			set {
				this.nazwaField = value;
			}
		}
		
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
	
    /// <summary>
    /// Holds one entry of the new list, where indeks and data_now both come from attributes.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class stuffItem {
		
		private string indeksField;
		
		private System.DateTime data_nowField;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string indeks {
			get {
				return this.indeksField;
			}
			set {
				this.indeksField = value;
			}
		}
		
		/// <summary>
		/// DataType date means the attribute must be a plain year-month-day value with no time
		/// part. It loads as a DateTime at midnight, and other shapes make loading fail.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
		public System.DateTime data_now {
			get {
				return this.data_nowField;
			}
			set {
				this.data_nowField = value;
			}
		}
	}
	
    /// <summary>
    /// Holds one entry of the zapowiedzi list, shaped like stuffItem but with its attributes named
    /// ind and data, where data follows the same date rule.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class stuffZap {
		
		private string indField;
		
		private System.DateTime dataField;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string ind {
			get {
				return this.indField;
			}
			set {
				this.indField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
		public System.DateTime data {
			get {
				return this.dataField;
			}
			set {
				this.dataField = value;
			}
		}
	}
	
    /// <summary>
    /// Holds one entry of the tematyki list. Both symbol and opis are attributes, so an
    /// itemTematyka element carries no content of its own.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class stuffItemTematyka {
		
		private string symbolField;
		
		private string opisField;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string symbol {
			get {
				return this.symbolField;
			}
			set {
				this.symbolField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string opis {
			get {
				return this.opisField;
			}
			set {
				this.opisField = value;
			}
		}
	}
}
