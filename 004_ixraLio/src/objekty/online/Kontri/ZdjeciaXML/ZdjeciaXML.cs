/*
 * Describes, for XmlSerializer, a product-photo document with the same ROOT, DATA and
 * targetNamespace shape as the stock document. Here each PRODUKT under TOWARY holds an id_klasy
 * element and a KOLORY list. Each KOLOR in that list gives id_koloru, the main picture address in
 * url_zdjecia_glownego, and a zdjecia list of zdjecie strings. The class names repeat those of the
 * stock namespace, so kontriConnector.SerializePhotos refers to them as ZdjeciaXML.ROOT and
 * ZdjeciaXML.ROOTPRODUKT.
 */
namespace ixraLio.objekty.online.Kontri.ZdjeciaXML
{
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class ROOT
	{

		private string dATAField;

		private ROOTPRODUKT[] tOWARYField;

		private string targetNamespaceField;

		/// <remarks/>
		public string DATA
		{
			get
			{
				return this.dATAField;
			}
			set
			{
				this.dATAField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlArrayItemAttribute("PRODUKT", IsNullable = false)]
		public ROOTPRODUKT[] TOWARY
		{
			get
			{
				return this.tOWARYField;
			}
			set
			{
				this.tOWARYField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string targetNamespace
		{
			get
			{
				return this.targetNamespaceField;
			}
			set
			{
				this.targetNamespaceField = value;
			}
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class ROOTPRODUKT
	{

		/// <summary>
		/// Read from a child element, not from an attribute as produkt_id is in the stock document.
		/// A non-integer value makes XmlSerializer throw while reading.
		/// </summary>
		private int id_klasyField;

		/// <summary>
		/// KOLORY is a wrapper element, and each KOLOR child becomes one array item.
		/// </summary>
		private ROOTPRODUKTKOLOR[] kOLORYField;

		/// <remarks/>
		public int id_klasy
		{
			get
			{
				return this.id_klasyField;
			}
			set
			{
				this.id_klasyField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlArrayItemAttribute("KOLOR", IsNullable = false)]
		public ROOTPRODUKTKOLOR[] KOLORY
		{
			get
			{
				return this.kOLORYField;
			}
			set
			{
				this.kOLORYField = value;
			}
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class ROOTPRODUKTKOLOR
	{

		private int id_koloruField;

		private string url_zdjecia_glownegoField;

		/// <summary>
		/// Each zdjecie child of the zdjecia wrapper becomes one string, kept in document order.
		/// </summary>
		private string[] zdjeciaField;

		/// <remarks/>
		public int id_koloru
		{
			get
			{
				return this.id_koloruField;
			}
			set
			{
				this.id_koloruField = value;
			}
		}

		/// <remarks/>
		public string url_zdjecia_glownego
		{
			get
			{
				return this.url_zdjecia_glownegoField;
			}
			set
			{
				this.url_zdjecia_glownegoField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlArrayItemAttribute("zdjecie", IsNullable = false)]
		public string[] zdjecia
		{
			get
			{
				return this.zdjeciaField;
			}
			set
			{
				this.zdjeciaField = value;
			}
		}
	}
}
