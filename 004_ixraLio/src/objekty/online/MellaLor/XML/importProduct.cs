/*
 * Maps one product of the import file for XmlSerializer. Nested objects such as name, description,
 * marking, params and photos are read from child elements of the same name, and scalar values stay
 * text.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.MellaLor.XML
{
	[XmlType(AnonymousType = true)]
	[DesignerCategory("code")]
	[Serializable]
	public partial class importProduct
	{
		/// <summary>
		/// price stays a string, so no number parsing happens during deserialization and the format
		/// in the file is kept as is.
		/// </summary>
		private string priceField;

		private importProductName nameField;

		private string codeField;

		private string brandField;

		private string schemeField;

		private importProductLabel[] labelsField;

		private importProductCategory[] categoriesField;

		private importProductDescription descriptionField;

		/// <summary>
		/// description_specification and description_attention map to elements with exactly those
		/// names, underscore included.
		/// </summary>
		private importProductDescription_specification description_specificationField;

		private importProductDescription_attention description_attentionField;

		private productVariant[] variantsField;

		private importProductMarking markingField;

		private importProductService[] servicesField;

		private importProductParams paramsField;

		private importProductPhotos photosField;

		public string price
		{
			get
			{
				return this.priceField;
			}
			set
			{
				this.priceField = value;
			}
		}

		public importProductName name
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

		public string scheme
		{
			get
			{
				return this.schemeField;
			}
			set
			{
				this.schemeField = value;
			}
		}

		/// <summary>
		/// XmlElement on an array means each label element sits directly under the product with no
		/// wrapper. categories and services follow the same rule. IsNullable = false means items
		/// are not read or written with xsi:nil.
		/// </summary>
		[XmlElement("label", IsNullable = false)]
		public importProductLabel[] labels
		{
			get
			{
				return this.labelsField;
			}
			set
			{
				this.labelsField = value;
			}
		}

		[XmlElement("category", IsNullable = false)]
		public importProductCategory[] categories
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

		public importProductDescription description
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

		public importProductDescription_specification description_specification
		{
			get
			{
				return this.description_specificationField;
			}
			set
			{
				this.description_specificationField = value;
			}
		}

		public importProductDescription_attention description_attention
		{
			get
			{
				return this.description_attentionField;
			}
			set
			{
				this.description_attentionField = value;
			}
		}

		/// <summary>
		/// Unlike the arrays above, XmlArrayItem expects a variants wrapper element that holds
		/// variant children. For example,
		/// &lt;variants&gt;&lt;variant/&gt;&lt;variant/&gt;&lt;/variants&gt; gives two entries.
		/// </summary>
		[XmlArrayItem("variant", IsNullable = false)]
		public productVariant[] variants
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

		public importProductMarking marking
		{
			get
			{
				return this.markingField;
			}
			set
			{
				this.markingField = value;
			}
		}

		[XmlElement("service", IsNullable = false)]
		public importProductService[] services
		{
			get
			{
				return this.servicesField;
			}
			set
			{
				this.servicesField = value;
			}
		}

		/// <summary>
		/// The @ prefix lets the C# keyword params be used as a property name. The element it reads
		/// is still called params.
		/// </summary>
		public importProductParams @params
		{
			get
			{
				return this.paramsField;
			}
			set
			{
				this.paramsField = value;
			}
		}

		public importProductPhotos photos
		{
			get
			{
				return this.photosField;
			}
			set
			{
				this.photosField = value;
			}
		}
	}


}
