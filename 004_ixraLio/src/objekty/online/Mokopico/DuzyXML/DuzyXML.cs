/*
 * Describes an XML product offer as plain classes that XmlSerializer reads into and writes out. An
 * offer root carries format, version, generated and extensions attributes, plus a products
 * element. Inside it, repeated product children hold id and vat as attributes and hold producer,
 * category, description, prices, sizes, images and parameters as child elements. Sizes carry their
 * own stock, price and srp data, and images hold a large image list and icons. The classes only
 * keep values in private backing fields behind get/set properties. XmlSerializer does all parsing,
 * type conversion and element matching from the attributes.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Mokopico.DuzyXML {

	/// <summary>
	/// Root element that must match both the local name offer and the declared namespace, or
	/// Deserialize throws InvalidOperationException. With IsNullable = false it is never written as
	/// an xsi:nil element.
	/// </summary>
	[Serializable()]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.iai-shop.com/developers/iof.phtml")]
	[XmlRoot(Namespace = "http://www.iai-shop.com/developers/iof.phtml", IsNullable = false)]
	public class offer {

		private offerProducts productsField;

		private string file_formatField;

		private decimal versionField;

		private string generatedField;

		private string extensionsField;

		/// <summary>
		/// Carries no XmlElement attribute, so it maps to a child element named products in the
		/// same namespace as offer.
		/// </summary>
		public offerProducts products {
			get {
				return productsField;
			}
			set {
				productsField = value;
			}
		}

		[XmlAttribute()]
		public string file_format {
			get {
				return file_formatField;
			}
			set {
				file_formatField = value;
			}
		}

		/// <summary>
		/// Parsed with culture-independent XML number rules: version="1.5" gives 1.5m, while "1,5"
		/// makes deserialization fail.
		/// </summary>
		[XmlAttribute()]
		public decimal version {
			get {
				return versionField;
			}
			set {
				versionField = value;
			}
		}

		/// <summary>
		/// Kept as raw text with no date parsing, so any attribute value is accepted and callers
		/// must interpret it themselves.
		/// </summary>
		[XmlAttribute()]
		public string generated {
			get {
				return generatedField;
			}
			set {
				generatedField = value;
			}
		}

		[XmlAttribute()]
		public string extensions {
			get {
				return extensionsField;
			}
			set {
				extensionsField = value;
			}
		}
	}


	/// <summary>
	/// Serializable is not what XmlSerializer relies on; it needs the implicit public parameterless
	/// constructor each class here has, so adding a constructor with parameters alone breaks
	/// deserialization. Language and currency stay raw strings and are not applied to any price.
	/// </summary>
	[Serializable()]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.iai-shop.com/developers/iof.phtml")]
	public class offerProducts {

		private offerProductsProduct[] productField;

		private string languageField;

		private string currencyField;

		/// <summary>
		/// Unwrapped array: each product child of products becomes one entry in document order, so
		/// three product siblings give an array of length three.
		/// </summary>
		[XmlElement("product")]
		public offerProductsProduct[] product {
			get {
				return productField;
			}
			set {
				productField = value;
			}
		}

		[XmlAttribute()]
		public string language {
			get {
				return languageField;
			}
			set {
				languageField = value;
			}
		}

		[XmlAttribute()]
		public string currency {
			get {
				return currencyField;
			}
			set {
				currencyField = value;
			}
		}
	}


	/// <summary>
	/// One product entry. An int or decimal attribute without a matching Specified flag reads as 0
	/// when absent, so a missing id or vat looks the same as an explicit 0.
	/// </summary>
	[Serializable()]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.iai-shop.com/developers/iof.phtml")]
	public class offerProductsProduct {

		private offerProductsProductProducer producerField;

		private offerProductsProductCategory categoryField;

		private iai_category iai_categoryField;

		private offerProductsProductUnit unitField;

		private offerProductsProductCard cardField;

		private offerProductsProductDescription descriptionField;

		private offerProductsProductPrice priceField;

		private offerProductsProductSrp srpField;

		private offerProductsProductPromotion promotionField;

		private offerProductsProductSizes sizesField;

		private offerProductsProductImages imagesField;

		private offerProductsProductParameter[] parametersField;

		private int idField;

		private decimal vatField;

		private string producer_code_standardField;

		private int code_on_cardField;

		private bool code_on_cardFieldSpecified;

		public offerProductsProductProducer producer {
			get {
				return producerField;
			}
			set {
				producerField = value;
			}
		}

		public offerProductsProductCategory category {
			get {
				return categoryField;
			}
			set {
				categoryField = value;
			}
		}

		/// <summary>
		/// Qualified with a separate extensions namespace, so this element binds only when written
		/// in that namespace. An iai_category element in the main namespace is skipped as unknown.
		/// </summary>
		[XmlElement(Namespace = "http://www.iai-shop.com/developers/iof/extensions.phtml")]
		public iai_category iai_category {
			get {
				return iai_categoryField;
			}
			set {
				iai_categoryField = value;
			}
		}

		public offerProductsProductUnit unit {
			get {
				return unitField;
			}
			set {
				unitField = value;
			}
		}

		public offerProductsProductCard card {
			get {
				return cardField;
			}
			set {
				cardField = value;
			}
		}

		public offerProductsProductDescription description {
			get {
				return descriptionField;
			}
			set {
				descriptionField = value;
			}
		}

		public offerProductsProductPrice price {
			get {
				return priceField;
			}
			set {
				priceField = value;
			}
		}

		public offerProductsProductSrp srp {
			get {
				return srpField;
			}
			set {
				srpField = value;
			}
		}

		public offerProductsProductPromotion promotion {
			get {
				return promotionField;
			}
			set {
				promotionField = value;
			}
		}

		public offerProductsProductSizes sizes {
			get {
				return sizesField;
			}
			set {
				sizesField = value;
			}
		}

		public offerProductsProductImages images {
			get {
				return imagesField;
			}
			set {
				imagesField = value;
			}
		}

		/// <summary>
		/// Wrapped array: expects a parameters element containing parameter children. IsNullable =
		/// false means null entries are left out rather than written as xsi:nil items.
		/// </summary>
		[XmlArrayItem("parameter", IsNullable = false)]
		public offerProductsProductParameter[] parameters {
			get {
				return parametersField;
			}
			set {
				parametersField = value;
			}
		}

		[XmlAttribute()]
		public int id {
			get {
				return idField;
			}
			set {
				idField = value;
			}
		}

		/// <summary>
		/// Uses the same invariant decimal parsing as offer.version. Nothing here combines it with
		/// the price values.
		/// </summary>
		[XmlAttribute()]
		public decimal vat {
			get {
				return vatField;
			}
			set {
				vatField = value;
			}
		}

		[XmlAttribute()]
		public string producer_code_standard {
			get {
				return producer_code_standardField;
			}
			set {
				producer_code_standardField = value;
			}
		}

		/// <summary>
		/// Paired with code_on_cardSpecified through XmlSerializer's Specified naming convention.
		/// On read the flag becomes true only if the attribute is present; on write the attribute
		/// is emitted only when the flag is true. With no attribute, code_on_card stays 0 and the
		/// flag stays false.
		/// </summary>
		[XmlAttribute()]
		public int code_on_card {
			get {
				return code_on_cardField;
			}
			set {
				code_on_cardField = value;
			}
		}

		/// <summary>
		/// XmlIgnore stops the flag itself from being mapped to XML. Renaming either it or
		/// code_on_card breaks the pairing.
		/// </summary>
		[XmlIgnore()]
		public bool code_on_cardSpecified {
			get {
				return code_on_cardFieldSpecified;
			}
			set {
				code_on_cardFieldSpecified = value;
			}
		}
	}


	/// <summary>
	/// Maps name, long_desc and short_desc as child elements in the main namespace. The content of
	/// each is defined by its own type.
	/// </summary>
	[Serializable()]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.iai-shop.com/developers/iof.phtml")]
	public class offerProductsProductDescription {

		private offerProductsProductDescriptionName nameField;

		private offerProductsProductDescriptionLong_desc long_descField;

		private offerProductsProductDescriptionShort_desc short_descField;


		public offerProductsProductDescriptionName name {
			get {
				return nameField;
			}
			set {
				nameField = value;
			}
		}


		public offerProductsProductDescriptionLong_desc long_desc {
			get {
				return long_descField;
			}
			set {
				long_descField = value;
			}
		}

		public offerProductsProductDescriptionShort_desc short_desc {
			get {
				return short_descField;
			}
			set {
				short_descField = value;
			}
		}
	}

	/// <summary>
	/// Gross and net are stored independently. Nothing here derives one from the other or from the
	/// product's vat, so mismatched values pass through unchanged.
	/// </summary>
	[Serializable()]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.iai-shop.com/developers/iof.phtml")]
	public class offerProductsProductPrice {

		private decimal grossField;

		private decimal netField;

		[XmlAttribute()]
		public decimal gross {
			get {
				return grossField;
			}
			set {
				grossField = value;
			}
		}

		[XmlAttribute()]
		public decimal net {
			get {
				return netField;
			}
			set {
				netField = value;
			}
		}
	}

	/// <summary>
	/// Same attribute shape as offerProductsProductPrice but a distinct type, so an instance of one
	/// cannot be assigned to the other's property.
	/// </summary>
	[Serializable()]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.iai-shop.com/developers/iof.phtml")]
	public class offerProductsProductSrp {

		private decimal grossField;

		private decimal netField;

		[XmlAttribute()]
		public decimal gross {
			get {
				return grossField;
			}
			set {
				grossField = value;
			}
		}

		[XmlAttribute()]
		public decimal net {
			get {
				return netField;
			}
			set {
				netField = value;
			}
		}
	}

	/// <summary>
	/// Holds two decimal normal prices and four raw string attributes. Promotion, discount,
	/// distinguished and special are not converted to booleans or numbers, so any text is kept as
	/// given.
	/// </summary>
	[Serializable()]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.iai-shop.com/developers/iof.phtml")]
	public class offerProductsProductPromotionPrice {

		private decimal normal_priceField;

		private decimal normal_price_netField;

		private string promotionField;

		private string discountField;

		private string distinguishedField;

		private string specialField;

		[XmlAttribute()]
		public decimal normal_price {
			get {
				return normal_priceField;
			}
			set {
				normal_priceField = value;
			}
		}

		[XmlAttribute()]
		public decimal normal_price_net {
			get {
				return normal_price_netField;
			}
			set {
				normal_price_netField = value;
			}
		}

		[XmlAttribute()]
		public string promotion {
			get {
				return promotionField;
			}
			set {
				promotionField = value;
			}
		}

		[XmlAttribute()]
		public string discount {
			get {
				return discountField;
			}
			set {
				discountField = value;
			}
		}

		[XmlAttribute()]
		public string distinguished {
			get {
				return distinguishedField;
			}
			set {
				distinguishedField = value;
			}
		}

		[XmlAttribute()]
		public string special {
			get {
				return specialField;
			}
			set {
				specialField = value;
			}
		}
	}

	/// <summary>
	/// One size variant with its own stock list and price and srp children, read independently of
	/// the product-level price and srp.
	/// </summary>
	[Serializable()]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.iai-shop.com/developers/iof.phtml")]
	public class offerProductsProductSizesSize {

		private offerProductsProductSizesSizeStock[] stockField;

		private offerProductsProductSizesSizePrice priceField;

		private offerProductsProductSizesSizeSrp srpField;

		private string code_producerField;

		private string codeField;

		private int weightField;

		/// <summary>
		/// Unwrapped like offerProducts.product: repeated stock children of the size element
		/// collect into this array in document order.
		/// </summary>
		[XmlElement("stock")]
		public offerProductsProductSizesSizeStock[] stock {
			get {
				return stockField;
			}
			set {
				stockField = value;
			}
		}

		public offerProductsProductSizesSizePrice price {
			get {
				return priceField;
			}
			set {
				priceField = value;
			}
		}

		public offerProductsProductSizesSizeSrp srp {
			get {
				return srpField;
			}
			set {
				srpField = value;
			}
		}

		[XmlAttribute()]
		public string code_producer {
			get {
				return code_producerField;
			}
			set {
				code_producerField = value;
			}
		}

		[XmlAttribute()]
		public string code {
			get {
				return codeField;
			}
			set {
				codeField = value;
			}
		}

		/// <summary>
		/// Declared int, so a fractional attribute such as weight="0.5" makes deserialization fail
		/// instead of being rounded.
		/// </summary>
		[XmlAttribute()]
		public int weight {
			get {
				return weightField;
			}
			set {
				weightField = value;
			}
		}
	}

	/// <summary>
	/// Quantity is decimal, so fractional amounts such as 2.5 are kept, while id must be a whole
	/// number.
	/// </summary>
	[Serializable()]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.iai-shop.com/developers/iof.phtml")]
	public class offerProductsProductSizesSizeStock {

		private int idField;

		private decimal quantityField;

		[XmlAttribute()]
		public int id {
			get {
				return idField;
			}
			set {
				idField = value;
			}
		}

		[XmlAttribute()]
		public decimal quantity {
			get {
				return quantityField;
			}
			set {
				quantityField = value;
			}
		}
	}

	[Serializable()]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.iai-shop.com/developers/iof.phtml")]
	public class offerProductsProductSizesSizePrice {

		private decimal grossField;

		private decimal netField;

		[XmlAttribute()]
		public decimal gross {
			get {
				return grossField;
			}
			set {
				grossField = value;
			}
		}

		[XmlAttribute()]
		public decimal net {
			get {
				return netField;
			}
			set {
				netField = value;
			}
		}
	}

	[Serializable()]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.iai-shop.com/developers/iof.phtml")]
	public class offerProductsProductSizesSizeSrp {

		private decimal grossField;

		private decimal netField;

		[XmlAttribute()]
		public decimal gross {
			get {
				return grossField;
			}
			set {
				grossField = value;
			}
		}

		[XmlAttribute()]
		public decimal net {
			get {
				return netField;
			}
			set {
				netField = value;
			}
		}
	}

	/// <summary>
	/// large is a wrapped array, a large element holding image children, while icons is a single
	/// child element.
	/// </summary>
	[Serializable()]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.iai-shop.com/developers/iof.phtml")]
	public class offerProductsProductImages {

		private offerProductsProductImagesImage[] largeField;

		private offerProductsProductImagesIcons iconsField;


		[XmlArrayItem("image", IsNullable = false)]
		public offerProductsProductImagesImage[] large {
			get {
				return largeField;
			}
			set {
				largeField = value;
			}
		}

		public offerProductsProductImagesIcons icons {
			get {
				return iconsField;
			}
			set {
				iconsField = value;
			}
		}
	}

	/// <summary>
	/// Date_changed and hash stay raw strings, and width and height read as 0 when their attributes
	/// are absent.
	/// </summary>
	[Serializable()]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.iai-shop.com/developers/iof.phtml")]
	public class offerProductsProductImagesImage {

		private string urlField;

		private string date_changedField;

		private string hashField;

		private int widthField;

		private int heightField;

		[XmlAttribute()]
		public string url {
			get {
				return urlField;
			}
			set {
				urlField = value;
			}
		}

		[XmlAttribute()]
		public string date_changed {
			get {
				return date_changedField;
			}
			set {
				date_changedField = value;
			}
		}

		[XmlAttribute()]
		public string hash {
			get {
				return hashField;
			}
			set {
				hashField = value;
			}
		}

		[XmlAttribute()]
		public int width {
			get {
				return widthField;
			}
			set {
				widthField = value;
			}
		}

		[XmlAttribute()]
		public int height {
			get {
				return heightField;
			}
			set {
				heightField = value;
			}
		}
	}

	/// <summary>
	/// Same five attributes and parsing rules as offerProductsProductImagesImage but a distinct
	/// type, so converting between them means copying field by field.
	/// </summary>
	[Serializable()]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.iai-shop.com/developers/iof.phtml")]
	public class offerProductsProductImagesIconsIcon {

		private string urlField;

		private string date_changedField;

		private string hashField;

		private int widthField;

		private int heightField;

		[XmlAttribute()]
		public string url {
			get {
				return urlField;
			}
			set {
				urlField = value;
			}
		}

		[XmlAttribute()]
		public string date_changed {
			get {
				return date_changedField;
			}
			set {
				date_changedField = value;
			}
		}

		[XmlAttribute()]
		public string hash {
			get {
				return hashField;
			}
			set {
				hashField = value;
			}
		}

		[XmlAttribute()]
		public int width {
			get {
				return widthField;
			}
			set {
				widthField = value;
			}
		}

		[XmlAttribute()]
		public int height {
			get {
				return heightField;
			}
			set {
				heightField = value;
			}
		}
	}

	/// <summary>
	/// Identical attribute set to the icon and image types, again as its own class with no shared
	/// base.
	/// </summary>
	[Serializable()]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.iai-shop.com/developers/iof.phtml")]
	public class offerProductsProductImagesIconsGroup_icon {

		private string urlField;

		private string date_changedField;

		private string hashField;

		private int widthField;

		private int heightField;

		[XmlAttribute()]
		public string url {
			get {
				return urlField;
			}
			set {
				urlField = value;
			}
		}

		[XmlAttribute()]
		public string date_changed {
			get {
				return date_changedField;
			}
			set {
				date_changedField = value;
			}
		}

		[XmlAttribute()]
		public string hash {
			get {
				return hashField;
			}
			set {
				hashField = value;
			}
		}

		[XmlAttribute()]
		public int width {
			get {
				return widthField;
			}
			set {
				widthField = value;
			}
		}

		[XmlAttribute()]
		public int height {
			get {
				return heightField;
			}
			set {
				heightField = value;
			}
		}
	}

	/// <summary>
	/// Priority is only stored here. The array keeps document order, so any sorting by priority
	/// must happen in calling code.
	/// </summary>
	[Serializable()]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://www.iai-shop.com/developers/iof.phtml")]
	public class offerProductsProductParameter {

		private offerProductsProductParameterValue valueField;

		private string typeField;

		private int idField;

		private int priorityField;

		private string nameField;


		/// <summary>
		/// In the setter below, value is the incoming argument, not this property. The getter
		/// returns the backing field.
		/// </summary>
		public offerProductsProductParameterValue value {
			get {
				return valueField;
			}
			set {
				valueField = value;
			}
		}

		[XmlAttribute()]
		public string type {
			get {
				return typeField;
			}
			set {
				typeField = value;
			}
		}

		[XmlAttribute()]
		public int id {
			get {
				return idField;
			}
			set {
				idField = value;
			}
		}

		[XmlAttribute()]
		public int priority {
			get {
				return priorityField;
			}
			set {
				priorityField = value;
			}
		}

		[XmlAttribute()]
		public string name {
			get {
				return nameField;
			}
			set {
				nameField = value;
			}
		}
	}
}
