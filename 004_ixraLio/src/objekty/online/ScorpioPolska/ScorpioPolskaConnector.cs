/*
 * Deserializes three XML feeds from local files into typed objects through
 * ConversionHelper.XMLToObject: a full export with items, brands and category lists, a short stock
 * list, and a price list. The short list and the price list are then split by ChunkBy into a list
 * of lists sized by chunkSize, while the full export is returned whole. The classes below are
 * XmlSerializer shapes. Attribute-marked properties map to XML attributes, XmlArrayItem lists map
 * to wrapper elements holding repeated children, and XmlElement lists map to repeated children
 * with no wrapper.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.ScorpioPolska.CenyXML;
using ixraLio.objekty.online.ScorpioPolska.DuzyXML;
using ixraLio.objekty.online.ScorpioPolska.MalyXML;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.ScorpioPolska
{
	/// <summary>
	/// Holds no state; each method reads only the file path it is given.
	/// </summary>
	class ScorpioPolskaConnector
	{
		public export PrzetworzDuzyXML(string file)
		{
			// The file's root element must be export, the name XmlSerializer takes from the export
			// class because its XmlRoot sets no element name. The whole tree is returned without
			// chunking.
			return ConversionHelper.XMLToObject<export>(file);
		}

		public List<List<itemsItem>> PrzetworzMalyXML(string file, int chunkSize)
		{
			// The expected shape is an items root holding an items wrapper of item elements. Only
			// that inner list is chunked, so the root's version and date are dropped from the
			// result.
			return ConversionHelper.XMLToObject<items>(file).items1.ChunkBy(chunkSize); //.items1: "items1"-specjalnie przeznaczone w klasie "items" dla serwera Scorpio. XML "Mały". Nie można używać - ".items" ponieważ błąduje do funkcji ".ChunkBy()"
		}


		public List<List<pricelistItem>> PrzetworzCenyXML(string file, int chunkSize)
		{
			// Unlike in the short feed, price entries sit directly under pricelist. The company,
			// currency and discount root attributes are dropped from the chunked result.
			return ConversionHelper.XMLToObject<pricelist>(file).item.ChunkBy(chunkSize);
		}
	}
}

namespace ixraLio.objekty.online.ScorpioPolska.MalyXML
{
	using System.Xml.Serialization;

	/// <summary>
	/// Root type of the short stock feed. XmlRoot with an empty namespace means the document's
	/// elements must not be in any XML namespace.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
	public class items
	{

		private System.Collections.Generic.List<itemsItem> items1Field;

		private uint versionField;

		private string dateField;

		/// <summary>
		/// XmlArray renames the wrapper to items, so the C# name items1 never shows in the XML.
		/// XmlArrayItem names each child item, and IsNullable false means null entries are omitted
		/// when writing rather than written as nil elements.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute("items")]
		[System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable = false)]
		public System.Collections.Generic.List<itemsItem> items1
		{
			get
			{
				return this.items1Field;
			}
			set
			{
				this.items1Field = value;
			}
		}

		/// <summary>
		/// Parsed as uint: a negative or non-numeric version attribute makes deserialization throw,
		/// and an absent one leaves 0.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public uint version
		{
			get
			{
				return this.versionField;
			}
			set
			{
				this.versionField = value;
			}
		}

		/// <summary>
		/// Kept as the raw attribute text; no date parsing happens during deserialization.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string date
		{
			get
			{
				return this.dateField;
			}
			set
			{
				this.dateField = value;
			}
		}
	}

	/// <summary>
	/// One product of the short feed. Each property is a string mapped from an attribute of the
	/// same name, so prices, stock dates and quantities stay unparsed text. Any absent attribute
	/// leaves its property null.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public class itemsItem
	{

		private string codeField;

		private string nameField;

		private string brandField;

		private string scdPLNField;

		private string stockTypeField;

		private string stockDateField;

		private string stockType2Field;

		private string stockDate2Field;

		private string stockQtty2Field;

		private string pathField;

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string code
		{
			get
			{
				return this.codeField;
			}
			set
			{
				this.codeField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string name
		{
			get
			{
				return this.nameField;
			}
			set
			{
				this.nameField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string brand
		{
			get
			{
				return this.brandField;
			}
			set
			{
				this.brandField = value;
			}
		}

		/// <summary>
		/// The price attribute is not converted, so its decimal separator and formatting are
		/// whatever the feed sends.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string scdPLN
		{
			get
			{
				return this.scdPLNField;
			}
			set
			{
				this.scdPLNField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string stockType
		{
			get
			{
				return this.stockTypeField;
			}
			set
			{
				this.stockTypeField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string stockDate
		{
			get
			{
				return this.stockDateField;
			}
			set
			{
				this.stockDateField = value;
			}
		}

		/// <summary>
		/// stockType2, stockDate2 and stockQtty2 form a second stock group next to stockType and
		/// stockDate; only the second group carries a quantity.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string stockType2
		{
			get
			{
				return this.stockType2Field;
			}
			set
			{
				this.stockType2Field = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string stockDate2
		{
			get
			{
				return this.stockDate2Field;
			}
			set
			{
				this.stockDate2Field = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string stockQtty2
		{
			get
			{
				return this.stockQtty2Field;
			}
			set
			{
				this.stockQtty2Field = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string path
		{
			get
			{
				return this.pathField;
			}
			set
			{
				this.pathField = value;
			}
		}
	}


}

namespace ixraLio.objekty.online.ScorpioPolska.CenyXML
{
	using System.Xml.Serialization;

	/// <summary>
	/// Root type of the price feed. Company, currency, date and discount are attributes of
	/// pricelist, and the price entries follow as repeated children.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
	public class pricelist
	{

		private System.Collections.Generic.List<pricelistItem> itemField;

		private string dateField;

		private string companyField;

		private string currencyField;

		private decimal discountField;

		/// <summary>
		/// XmlElement rather than XmlArrayItem means there is no wrapper: each item element
		/// directly under pricelist is appended to this list in document order.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("item")]
		public System.Collections.Generic.List<pricelistItem> item
		{
			get
			{
				return this.itemField;
			}
			set
			{
				this.itemField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string date
		{
			get
			{
				return this.dateField;
			}
			set
			{
				this.dateField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string company
		{
			get
			{
				return this.companyField;
			}
			set
			{
				this.companyField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string currency
		{
			get
			{
				return this.currencyField;
			}
			set
			{
				this.currencyField = value;
			}
		}

		/// <summary>
		/// Parsed as a decimal under XML number rules, so the attribute must use a dot as the
		/// decimal separator. A comma value such as 5,5 makes deserialization throw, and an absent
		/// attribute leaves 0.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public decimal discount
		{
			get
			{
				return this.discountField;
			}
			set
			{
				this.discountField = value;
			}
		}
	}

	/// <summary>
	/// One price entry. Code, name and brand identify the product, and the two PLN amounts stay
	/// text, unlike the decimal discount on the root.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public class pricelistItem
	{

		private string codeField;

		private string nameField;

		private string brandField;

		private string scdPLNField;

		private string expPLNField;

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string code
		{
			get
			{
				return this.codeField;
			}
			set
			{
				this.codeField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string name
		{
			get
			{
				return this.nameField;
			}
			set
			{
				this.nameField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string brand
		{
			get
			{
				return this.brandField;
			}
			set
			{
				this.brandField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string scdPLN
		{
			get
			{
				return this.scdPLNField;
			}
			set
			{
				this.scdPLNField = value;
			}
		}

		/// <summary>
		/// Second PLN amount beside scdPLN; neither amount is compared or validated here.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string expPLN
		{
			get
			{
				return this.expPLNField;
			}
			set
			{
				this.expPLNField = value;
			}
		}
	}
}

namespace ixraLio.objekty.online.ScorpioPolska.DuzyXML
{
	using System.Xml.Serialization;


	/// <summary>
	/// Root type of the full export. Its list properties carry only XmlArrayItem, so each wrapper
	/// element takes the property name, such as items, brands or categories, while the attribute
	/// names the repeated child. Date is a root attribute.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
	public class export
	{

		private System.Collections.Generic.List<exportItem> itemsField;

		private System.Collections.Generic.List<exportBrand> brandsField;

		private System.Collections.Generic.List<exportDescriptionCategory> descriptionCategoriesField;

		private System.Collections.Generic.List<exportSpecificationCategory> specificationCategoriesfield;

		private System.Collections.Generic.List<exportAttachmentCategory> attachmentCategoriesField;

		private System.Collections.Generic.List<exportPartCategory> partCategoriesField;

		private System.Collections.Generic.List<exportCategory> categoriesField;

		private string dateField;

		/// <summary>
		/// Products are read from an items wrapper of item elements. The child name is the same as
		/// in the short feed, but each item has many more fields.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable = false)]
		public System.Collections.Generic.List<exportItem> items
		{
			get
			{
				return this.itemsField;
			}
			set
			{
				this.itemsField = value;
			}
		}

		[System.Xml.Serialization.XmlArrayItemAttribute("brand", IsNullable = false)]
		public System.Collections.Generic.List<exportBrand> brands
		{
			get
			{
				return this.brandsField;
			}
			set
			{
				this.brandsField = value;
			}
		}

		[System.Xml.Serialization.XmlArrayItemAttribute("descriptionCategory", IsNullable = false)]
		public System.Collections.Generic.List<exportDescriptionCategory> descriptionCategories
		{
			get
			{
				return this.descriptionCategoriesField;
			}
			set
			{
				this.descriptionCategoriesField = value;
			}
		}

		[System.Xml.Serialization.XmlArrayItemAttribute("specificationCategory", IsNullable = false)]
		public System.Collections.Generic.List<exportSpecificationCategory> specificationCategories
		{
			get
			{
				return this.specificationCategoriesfield;
			}
			set
			{
				this.specificationCategoriesfield = value;
			}
		}

		[System.Xml.Serialization.XmlArrayItemAttribute("attachmentCategory", IsNullable = false)]
		public System.Collections.Generic.List<exportAttachmentCategory> attachmentCategories
		{
			get
			{
				return this.attachmentCategoriesField;
			}
			set
			{
				this.attachmentCategoriesField = value;
			}
		}

		[System.Xml.Serialization.XmlArrayItemAttribute("partCategory", IsNullable = false)]
		public System.Collections.Generic.List<exportPartCategory> partCategories
		{
			get
			{
				return this.partCategoriesField;
			}
			set
			{
				this.partCategoriesField = value;
			}
		}

		[System.Xml.Serialization.XmlArrayItemAttribute("category", IsNullable = false)]
		public System.Collections.Generic.List<exportCategory> categories
		{
			get
			{
				return this.categoriesField;
			}
			set
			{
				this.categoriesField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string date
		{
			get
			{
				return this.dateField;
			}
			set
			{
				this.dateField = value;
			}
		}
	}

	/// <summary>
	/// One product of the full export. It holds six nested lists, each in its own wrapper element,
	/// plus scalar attributes. These share names with the short feed's itemsItem and add extra ones
	/// such as image, brandId, atrNew, atrSale and created.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public class exportItem
	{

		private System.Collections.Generic.List<exportItemGtinsGtin> gtinsField;

		private System.Collections.Generic.List<exportItemDescription> descriptionsField;

		private System.Collections.Generic.List<exportItemSpecification> specificationsField;

		private System.Collections.Generic.List<exportItemAttachment> attachmentsField;

		private System.Collections.Generic.List<exportItemImage> galleryField;

		private System.Collections.Generic.List<exportItemPart> partsField;

		private string codeField;

		private string imageField;

		private string imageDateField;

		private string nameField;

		private int brandIdField;

		private string brandNameField;

		private string scdPLNField;

		private bool atrNewField;

		private bool atrSaleField;

		private string stockTypeField;

		private string stockDateField;

		private string stockType2Field;

		private string stockDate2Field;

		private string stockQtty2Field;

		private string createdField;

		[System.Xml.Serialization.XmlArrayItemAttribute("description", IsNullable = false)]
		public System.Collections.Generic.List<exportItemDescription> descriptions
		{
			get
			{
				return this.descriptionsField;
			}
			set
			{
				this.descriptionsField = value;
			}
		}

		/// <summary>
		/// Each gtin child inside a gtins wrapper becomes one list entry, so a product can carry
		/// several gtin entries.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItemAttribute("gtin", IsNullable = false)]
		public System.Collections.Generic.List<exportItemGtinsGtin> gtins
		{
			get
			{
				return this.gtinsField;
			}
			set
			{
				this.gtinsField = value;
			}
		}

		[System.Xml.Serialization.XmlArrayItemAttribute("specification", IsNullable = false)]
		public System.Collections.Generic.List<exportItemSpecification> specifications
		{
			get
			{
				return this.specificationsField;
			}
			set
			{
				this.specificationsField = value;
			}
		}

		[System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable = false)]
		public System.Collections.Generic.List<exportItemAttachment> attachments
		{
			get
			{
				return this.attachmentsField;
			}
			set
			{
				this.attachmentsField = value;
			}
		}

		/// <summary>
		/// The wrapper element is gallery and each child is image; the property name, not the item
		/// type's name, sets the wrapper.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItemAttribute("image", IsNullable = false)]
		public System.Collections.Generic.List<exportItemImage> gallery
		{
			get
			{
				return this.galleryField;
			}
			set
			{
				this.galleryField = value;
			}
		}

		[System.Xml.Serialization.XmlArrayItemAttribute("part", IsNullable = false)]
		public System.Collections.Generic.List<exportItemPart> parts
		{
			get
			{
				return this.partsField;
			}
			set
			{
				this.partsField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string code
		{
			get
			{
				return this.codeField;
			}
			set
			{
				this.codeField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string image
		{
			get
			{
				return this.imageField;
			}
			set
			{
				this.imageField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string imageDate
		{
			get
			{
				return this.imageDateField;
			}
			set
			{
				this.imageDateField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string name
		{
			get
			{
				return this.nameField;
			}
			set
			{
				this.nameField = value;
			}
		}

		/// <summary>
		/// Parsed as int: an absent attribute leaves 0 and non-numeric text makes deserialization
		/// throw. brandName keeps the matching text separately.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public int brandId
		{
			get
			{
				return this.brandIdField;
			}
			set
			{
				this.brandIdField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string brandName
		{
			get
			{
				return this.brandNameField;
			}
			set
			{
				this.brandNameField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string scdPLN
		{
			get
			{
				return this.scdPLNField;
			}
			set
			{
				this.scdPLNField = value;
			}
		}

		/// <summary>
		/// atrNew and atrSale follow xs:boolean rules: true, false, 1 and 0 are accepted, other
		/// text such as True throws, and an absent attribute leaves false.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public bool atrNew
		{
			get
			{
				return this.atrNewField;
			}
			set
			{
				this.atrNewField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public bool atrSale
		{
			get
			{
				return this.atrSaleField;
			}
			set
			{
				this.atrSaleField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string stockType
		{
			get
			{
				return this.stockTypeField;
			}
			set
			{
				this.stockTypeField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string stockDate
		{
			get
			{
				return this.stockDateField;
			}
			set
			{
				this.stockDateField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string stockType2
		{
			get
			{
				return this.stockType2Field;
			}
			set
			{
				this.stockType2Field = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string stockDate2
		{
			get
			{
				return this.stockDate2Field;
			}
			set
			{
				this.stockDate2Field = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string stockQtty2
		{
			get
			{
				return this.stockQtty2Field;
			}
			set
			{
				this.stockQtty2Field = value;
			}
		}

		/// <summary>
		/// Kept as raw text, like the other date attributes of this item.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string created
		{
			get
			{
				return this.createdField;
			}
			set
			{
				this.createdField = value;
			}
		}
	}
}
