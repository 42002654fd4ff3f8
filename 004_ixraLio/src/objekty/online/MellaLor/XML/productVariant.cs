/*
 * Maps one variant element inside a product's variants wrapper. name and colorCode are plain text,
 * while colour name, stock amounts and image are nested types. Each value comes from the child
 * element with the same name.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.MellaLor.XML
{
	[XmlType(AnonymousType = true)]
	[DesignerCategory("code")]
	[Serializable]
	public partial class productVariant
	{
		private string nameField;

		private productVariantColorName colorNameField;

		private string colorCodeField;

		/// <summary>
		/// Stock counts for the variant are held under this dataVariants element, not on the
		/// variant itself.
		/// </summary>
		private productVariantDataVariants dataVariantsField;

		private productVariantImg imgField;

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

		public productVariantColorName colorName
		{
			get
			{
				return this.colorNameField;
			}
			set
			{
				this.colorNameField = value;
			}
		}

		public string colorCode
		{
			get
			{
				return this.colorCodeField;
			}
			set
			{
				this.colorCodeField = value;
			}
		}

		public productVariantDataVariants dataVariants
		{
			get
			{
				return this.dataVariantsField;
			}
			set
			{
				this.dataVariantsField = value;
			}
		}

		public productVariantImg img
		{
			get
			{
				return this.imgField;
			}
			set
			{
				this.imgField = value;
			}
		}
	}


}
