/*
 * Describes for XmlSerializer a group of offers and the nested shape of each offer: text elements,
 * an image block, an attribute list, and numeric attributes for id, prices and availability. A
 * group holds repeated o elements and a name attribute. Each o carries its data partly as child
 * elements and partly as attributes. Images split into one main entry and any number of further i
 * entries, each exposing only a url attribute. The classes hold no logic, so all checking happens
 * in the serializer while it parses.
 */
namespace ixraLio.objekty.online.Navio.DuzyXML {
	using System.Xml.Serialization;

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public class offersGroup {

		/// <summary>
		/// Filled from o elements placed directly under the group, with no wrapper element; stays
		/// null when the group has none.
		/// </summary>
		private offersGroupO[] oField;

		private string nameField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("o")]
		public offersGroupO[] o {
			get {
				return this.oField;
			}
			set {
				this.oField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public class offersGroupO {

		private string catField;

		private string nameField;

		private offersGroupOImgs imgsField;

		private string descField;

		private string desc_techField;

		private string desc_compField;

		private string desc_mapsField;

		private string desc_equipField;

		/// <summary>
		/// Kept as text; the serializer does not interpret it as a date.
		/// </summary>
		private string updated_atField;

		/// <summary>
		/// Read from an attrs wrapper element that holds one a element per entry, unlike the o and
		/// i lists, which have no wrapper.
		/// </summary>
		private offersGroupOA[] attrsField;

		/// <summary>
		/// Parsed as an unsigned 16-bit value: an id above 65535, or a negative or non-numeric one,
		/// makes deserialization throw, and a missing attribute leaves 0.
		/// </summary>
		private ushort idField;

		private string urlField;

		/// <summary>
		/// The three price attributes are parsed as decimals with invariant culture, so a dot is
		/// the decimal separator; a missing one reads as 0, which cannot be told apart from a real
		/// zero price.
		/// </summary>
		private decimal priceField;

		private decimal price_nettoField;

		private decimal price_bruttoField;

		/// <summary>
		/// A byte, so only whole values from 0 to 255 parse; anything else throws during
		/// deserialization.
		/// </summary>
		private byte availField;

		/// <remarks/>
		public string cat {
			get {
				return this.catField;
			}
			set {
				this.catField = value;
			}
		}

		/// <remarks/>
		public string name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}

		/// <remarks/>
		public offersGroupOImgs imgs {
			get {
				return this.imgsField;
			}
			set {
				this.imgsField = value;
			}
		}

		/// <remarks/>
		public string desc {
			get {
				return this.descField;
			}
			set {
				this.descField = value;
			}
		}

		/// <remarks/>
		public string desc_tech {
			get {
				return this.desc_techField;
			}
			set {
				this.desc_techField = value;
			}
		}

		/// <remarks/>
		public string desc_comp {
			get {
				return this.desc_compField;
			}
			set {
				this.desc_compField = value;
			}
		}

		/// <remarks/>
		public string desc_maps {
			get {
				return this.desc_mapsField;
			}
			set {
				this.desc_mapsField = value;
			}
		}

		/// <remarks/>
		public string desc_equip {
			get {
				return this.desc_equipField;
			}
			set {
				this.desc_equipField = value;
			}
		}

		/// <remarks/>
		public string updated_at {
			get {
				return this.updated_atField;
			}
			set {
				this.updated_atField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlArrayItemAttribute("a", IsNullable = false)]
		public offersGroupOA[] attrs {
			get {
				return this.attrsField;
			}
			set {
				this.attrsField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public ushort id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string url {
			get {
				return this.urlField;
			}
			set {
				this.urlField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public decimal price {
			get {
				return this.priceField;
			}
			set {
				this.priceField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public decimal price_netto {
			get {
				return this.price_nettoField;
			}
			set {
				this.price_nettoField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public decimal price_brutto {
			get {
				return this.price_bruttoField;
			}
			set {
				this.price_bruttoField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public byte avail {
			get {
				return this.availField;
			}
			set {
				this.availField = value;
			}
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public class offersGroupOImgs {

		private offersGroupOImgsMain mainField;

		/// <summary>
		/// Built from repeated i elements directly inside imgs; main is a separate single element
		/// and is not part of this list.
		/// </summary>
		private System.Collections.Generic.List<offersGroupOImgsI> iField;

		/// <remarks/>
		public offersGroupOImgsMain main {
			get {
				return this.mainField;
			}
			set {
				this.mainField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("i")]
		public System.Collections.Generic.List<offersGroupOImgsI> i {
			get {
				return this.iField;
			}
			set {
				this.iField = value;
			}
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public class offersGroupOImgsMain {

		private string urlField;

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string url {
			get {
				return this.urlField;
			}
			set {
				this.urlField = value;
			}
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public class offersGroupOImgsI {

		private string urlField;

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string url {
			get {
				return this.urlField;
			}
			set {
				this.urlField = value;
			}
		}
	}
}
