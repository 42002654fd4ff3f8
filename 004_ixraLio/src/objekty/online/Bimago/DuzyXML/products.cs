namespace ixraLio.objekty.online.Bimago.DuzyXML
{
	using System.Xml.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
	public partial class products
	{

		private productsProduct[] productField;

		private string versionField;

		[System.Xml.Serialization.XmlElementAttribute("product")]
		public productsProduct[] product
		{
			get
			{
				return this.productField;
			}
			set
			{
				this.productField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string version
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
	}

	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public partial class productsProduct
	{

		private string idField;

		private string nameField;

		private string categoryField;

		private string producerField;

		private string descriptionField;

		private string[] imagesField;

		private string vatField;

		private decimal price_netField;

		private string currency_codeField;

		private uint stockField;

		private bool stockFieldSpecified;

		private string tagsField;

		private productsProductAttribute[] attributesField;

		private productsProductVariant[] variantsField;

		private short priorityField;

		private string patternField;

		public string id
		{
			get
			{
				return this.idField;
			}
			set
			{
				this.idField = value;
			}
		}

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

		public string category
		{
			get
			{
				return this.categoryField;
			}
			set
			{
				this.categoryField = value;
			}
		}

		public string producer
		{
			get
			{
				return this.producerField;
			}
			set
			{
				this.producerField = value;
			}
		}

		public string description
		{
			get
			{
				return this.descriptionField;
			}
			set
			{
				this.descriptionField = value;
			}
		}

		[System.Xml.Serialization.XmlArrayItemAttribute("image", IsNullable = false)]
		public string[] images
		{
			get
			{
				return this.imagesField;
			}
			set
			{
				this.imagesField = value;
			}
		}

		public string vat
		{
			get
			{
				return this.vatField;
			}
			set
			{
				this.vatField = value;
			}
		}

		public decimal price_net
		{
			get
			{
				return this.price_netField;
			}
			set
			{
				this.price_netField = value;
			}
		}

		public string currency_code
		{
			get
			{
				return this.currency_codeField;
			}
			set
			{
				this.currency_codeField = value;
			}
		}

		public uint stock
		{
			get
			{
				return this.stockField;
			}
			set
			{
				this.stockField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool stockSpecified
		{
			get
			{
				return this.stockFieldSpecified;
			}
			set
			{
				this.stockFieldSpecified = value;
			}
		}

		public string tags
		{
			get
			{
				return this.tagsField;
			}
			set
			{
				this.tagsField = value;
			}
		}

		[System.Xml.Serialization.XmlArrayItemAttribute("attribute", IsNullable = false)]
		public productsProductAttribute[] attributes
		{
			get
			{
				return this.attributesField;
			}
			set
			{
				this.attributesField = value;
			}
		}

		[System.Xml.Serialization.XmlArrayItemAttribute("variant", IsNullable = false)]
		public productsProductVariant[] variants
		{
			get
			{
				return this.variantsField;
			}
			set
			{
				this.variantsField = value;
			}
		}

		public short priority
		{
			get
			{
				return this.priorityField;
			}
			set
			{
				this.priorityField = value;
			}
		}

		public string pattern
		{
			get
			{
				return this.patternField;
			}
			set
			{
				this.patternField = value;
			}
		}
	}

	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public partial class productsProductVariant
	{

		private string idField;

		private productsProductVariantItems itemsField;

		private ushort stockField;

		private bool stockFieldSpecified;

		private decimal price_netField;

		private string patternField;

		public string id
		{
			get
			{
				return this.idField;
			}
			set
			{
				this.idField = value;
			}
		}

		public productsProductVariantItems items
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

		public ushort stock
		{
			get
			{
				return this.stockField;
			}
			set
			{
				this.stockField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool stockSpecified
		{
			get
			{
				return this.stockFieldSpecified;
			}
			set
			{
				this.stockFieldSpecified = value;
			}
		}

		public decimal price_net
		{
			get
			{
				return this.price_netField;
			}
			set
			{
				this.price_netField = value;
			}
		}

		public string pattern
		{
			get
			{
				return this.patternField;
			}
			set
			{
				this.patternField = value;
			}
		}
	}

	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public partial class productsProductVariantItems
	{

		private productsProductVariantItemsItem itemField;

		public productsProductVariantItemsItem item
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
	}
}
