/*
 * Describes, for XmlSerializer, a stock-level document. The root ROOT element holds a DATA text
 * element, a targetNamespace attribute and a TOWARY list of PRODUKT items. Each PRODUKT has a
 * produkt_id attribute and any number of INSTANCJA children, each carrying an id_instancji
 * attribute and an ILOSC element. kontriConnector.SerializeStocks passes a file to
 * ConversionHelper.XMLToObject with this ROOT as the type and returns the TOWARY items as a list.
 * The classes only hold values, so the XML shape is set entirely by the attributes.
 */
namespace ixraLio.objekty.online.Kontri.StanyXML
{
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class ROOT
	{

		private string dATAField;

		/// <summary>
		/// Because of XmlArrayItem, TOWARY is a wrapper element, and each of its PRODUKT children
		/// becomes one array item.
		/// </summary>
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
		/// There is no wrapper here, so INSTANCJA elements sit directly inside PRODUKT, one array
		/// item per element.
		/// </summary>
		private ROOTPRODUKTINSTANCJA[] iNSTANCJAField;

		private int produkt_idField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("INSTANCJA")]
		public ROOTPRODUKTINSTANCJA[] INSTANCJA
		{
			get
			{
				return this.iNSTANCJAField;
			}
			set
			{
				this.iNSTANCJAField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public int produkt_id
		{
			get
			{
				return this.produkt_idField;
			}
			set
			{
				this.produkt_idField = value;
			}
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class ROOTPRODUKTINSTANCJA
	{

		/// <summary>
		/// The quantity is kept as text, so it is not parsed as a number while reading; callers
		/// convert it themselves.
		/// </summary>
		private string iLOSCField;

		private int id_instancjiField;

		/// <remarks/>
		public string ILOSC
		{
			get
			{
				return this.iLOSCField;
			}
			set
			{
				this.iLOSCField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public int id_instancji
		{
			get
			{
				return this.id_instancjiField;
			}
			set
			{
				this.id_instancjiField = value;
			}
		}
	}
}
