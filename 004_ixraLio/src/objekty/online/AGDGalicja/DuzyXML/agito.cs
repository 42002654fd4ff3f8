using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.AGDGalicja.DuzyXML
{
	// UWAGA: Pracując z kodem, możesz użyć opcji „Wklej jako właściwości typów XML” w menu Edycja programu Visual Studio (w projekcie, a nie w edytorze plików XML), aby usunąć ten komentarz i zastąpić go atrybutami właściwości XML, atrybutami właściwości komentarza i innymi atrybutami .NET Framework.
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
	public class agito
	{

		/// <summary>
		/// The root must be an agito element in no namespace. supplier, supplierID and version are
		/// attributes. A missing version leaves 0, and a value that is not an XML decimal, such as
		/// one with a comma separator, makes deserialization fail.
		/// </summary>
		private agitoOfferList offerListField;

		private string supplierField;

		private string supplierIDField;

		private decimal versionField;

		/// <remarks/>
		public agitoOfferList offerList
		{
			get
			{
				return this.offerListField;
			}
			set
			{
				this.offerListField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string supplier
		{
			get
			{
				return this.supplierField;
			}
			set
			{
				this.supplierField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string supplierID
		{
			get
			{
				return this.supplierIDField;
			}
			set
			{
				this.supplierIDField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public decimal version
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






	// UWAGA: Pracując z kodem, możesz użyć opcji „Wklej jako właściwości typów XML” w menu Edycja programu Visual Studio (w projekcie, a nie w edytorze plików XML), aby usunąć ten komentarz i zastąpić go atrybutami właściwości XML, atrybutami właściwości komentarza i innymi atrybutami .NET Framework.
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public class agitoOfferListOffer
	{

		/// <summary>
		/// A single offer. Manufacturer and price are read as nested elements, each with its own
		/// type.
		/// </summary>
		private string productNameField;

		private string categoryField;

		private agitoOfferListOfferManufacturer manufacturerField;

		/// <summary>
		/// ean stays a string, so leading zeros survive.
		/// </summary>
		private string eanField;

		private agitoOfferListOfferPrice priceField;

		/// <summary>
		/// availability and onStock are XML decimals. A missing element leaves 0, while empty or
		/// comma-formatted text makes deserialization fail.
		/// </summary>
		private decimal availabilityField;

		private decimal onStockField;

		/// <summary>
		/// externalID is an attribute and must fit uint, 0 to 4294967295. A negative value makes
		/// deserialization fail.
		/// </summary>
		private uint externalIDField;

		/// <remarks/>
		public string productName
		{
			get
			{
				return this.productNameField;
			}
			set
			{
				this.productNameField = value;
			}
		}

		/// <remarks/>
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

		/// <remarks/>
		public agitoOfferListOfferManufacturer manufacturer
		{
			get
			{
				return this.manufacturerField;
			}
			set
			{
				this.manufacturerField = value;
			}
		}

		/// <remarks/>
		public string ean
		{
			get
			{
				return this.eanField;
			}
			set
			{
				this.eanField = value;
			}
		}

		/// <remarks/>
		public agitoOfferListOfferPrice price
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

		/// <remarks/>
		public decimal availability
		{
			get
			{
				return this.availabilityField;
			}
			set
			{
				this.availabilityField = value;
			}
		}

		/// <remarks/>
		public decimal onStock
		{
			get
			{
				return this.onStockField;
			}
			set
			{
				this.onStockField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public uint externalID
		{
			get
			{
				return this.externalIDField;
			}
			set
			{
				this.externalIDField = value;
			}
		}
	}
}
