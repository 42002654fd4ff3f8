/*
 * Reads a variant's stock amounts as raw strings. The XML element names contain hyphens, such as
 * amount-stock, which C# identifiers cannot, so the property names drop them.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.MellaLor.XML
{
	[XmlType(AnonymousType = true)]
	[DesignerCategory("code")]
	[Serializable]
	public partial class productVariantDataVariants
	{
		/// <summary>
		/// Because it is kept as text, a non-numeric amount does not fail deserialization.
		/// </summary>
		private string amountstockField;

		private string amountblueField;

		private string amountblackField;

		[XmlElement("amount-stock")]
		public string amountstock
		{
			get
			{
				return this.amountstockField;
			}
			set
			{
				this.amountstockField = value;
			}
		}

		[XmlElement("amount-blue")]
		public string amountblue
		{
			get
			{
				return this.amountblueField;
			}
			set
			{
				this.amountblueField = value;
			}
		}

		[XmlElement("amount-black")]
		public string amountblack
		{
			get
			{
				return this.amountblackField;
			}
			set
			{
				this.amountblackField = value;
			}
		}
	}


}
