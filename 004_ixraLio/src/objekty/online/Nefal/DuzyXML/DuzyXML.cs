namespace ixraLio.objekty.online.Nefal.DuzyXML {
	using System.Xml.Serialization;

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public class rssChannelItem {

		/// <summary>
		/// Read from an id element in the feed namespace and parsed as an unsigned 16-bit number;
		/// an id above 65535 or one containing letters makes the whole deserialization throw, and a
		/// missing element leaves 0.
		/// </summary>
		private ushort idField;

		private string titleField;

		private string descriptionField;

		private string google_product_categoryField;

		private string product_typeField;

		private string linkField;

		private string image_linkField;

		private string conditionField;

		private string availabilityField;

		/// <summary>
		/// Kept as text, so whatever price format the feed uses passes through unchanged and must
		/// be parsed by the caller.
		/// </summary>
		private string priceField;

		private string brandField;

		private string eanField;

		private string mpnField;

		/// <summary>
		/// Stays null when the item has no shipping element, so callers reading its fields must
		/// check it first.
		/// </summary>
		private shipping shippingField;

		/// <summary>
		/// Read from an unqualified pubDate element and kept as text, without date parsing.
		/// </summary>
		private string pubDateField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
		public ushort id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}

		/// <remarks/>
		public string title {
			get {
				return this.titleField;
			}
			set {
				this.titleField = value;
			}
		}

		/// <remarks/>
		public string description {
			get {
				return this.descriptionField;
			}
			set {
				this.descriptionField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
		public string google_product_category {
			get {
				return this.google_product_categoryField;
			}
			set {
				this.google_product_categoryField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
		public string product_type {
			get {
				return this.product_typeField;
			}
			set {
				this.product_typeField = value;
			}
		}

		/// <remarks/>
		public string link {
			get {
				return this.linkField;
			}
			set {
				this.linkField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
		public string image_link {
			get {
				return this.image_linkField;
			}
			set {
				this.image_linkField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
		public string condition {
			get {
				return this.conditionField;
			}
			set {
				this.conditionField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
		public string availability {
			get {
				return this.availabilityField;
			}
			set {
				this.availabilityField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
		public string price {
			get {
				return this.priceField;
			}
			set {
				this.priceField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
		public string brand {
			get {
				return this.brandField;
			}
			set {
				this.brandField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
		public string ean {
			get {
				return this.eanField;
			}
			set {
				this.eanField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
		public string mpn {
			get {
				return this.mpnField;
			}
			set {
				this.mpnField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
		public shipping shipping {
			get {
				return this.shippingField;
			}
			set {
				this.shippingField = value;
			}
		}

		/// <remarks/>
		public string pubDate {
			get {
				return this.pubDateField;
			}
			set {
				this.pubDateField = value;
			}
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://base.google.com/ns/1.0")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://base.google.com/ns/1.0", IsNullable = false)]
	public class shipping {

		/// <summary>
		/// Because the type declares the feed namespace, its country, service and price children
		/// are matched in that namespace too.
		/// </summary>
		private string countryField;

		private string serviceField;

		private string priceField;

		/// <remarks/>
		public string country {
			get {
				return this.countryField;
			}
			set {
				this.countryField = value;
			}
		}

		/// <remarks/>
		public string service {
			get {
				return this.serviceField;
			}
			set {
				this.serviceField = value;
			}
		}

		/// <remarks/>
		public string price {
			get {
				return this.priceField;
			}
			set {
				this.priceField = value;
			}
		}
	}
}
