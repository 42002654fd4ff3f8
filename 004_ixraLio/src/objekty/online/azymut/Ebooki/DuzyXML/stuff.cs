/*
 * Maps four kartoteka issue attribute blocks for XmlSerializer. Drm and Rozmiar pair an attribute
 * with typed text content, while Druk and Kopiowanie hold object-typed nullable elements. Their
 * string attributes pass through StringExt.ReturnEmptyIfNull when read, while the setters store
 * the raw value.
 */
namespace ixraLio.objekty.online.azymut.Ebooki.DuzyXML {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class kartotekiKartotekaIssuesIssueAtrybutyDrm
	{
		
		private string typField;
		
		private bool valueField;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string typ
		{
			get
			{
				return StringExt.ReturnEmptyIfNull(this.typField);
			}
			set
			{
				this.typField = value;
			}
		}
		
		/// <summary>
		/// Value is parsed from the element text as an XML boolean, which accepts true, false, 1
		/// and 0. Any other text fails to load.
		/// </summary>
		[System.Xml.Serialization.XmlTextAttribute()]
		public bool Value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}
	}
	
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class kartotekiKartotekaIssuesIssueAtrybutyDruk
	{
		
		private object liczba_stronField;
		
		private object dpiField;
		
		/// <summary>
		/// These are typed as object with IsNullable, so an element marked xsi:nil gives null and
		/// other content is not converted to a number here.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		public object liczba_stron
		{
			get
			{
				return this.liczba_stronField;
			}
			set
			{
				this.liczba_stronField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		public object dpi
		{
			get
			{
				return this.dpiField;
			}
			set
			{
				this.dpiField = value;
			}
		}
	}
	
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class kartotekiKartotekaIssuesIssueAtrybutyKopiowanie
	{
		
		private object liczba_operacjiField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		public object liczba_operacji
		{
			get
			{
				return this.liczba_operacjiField;
			}
			set
			{
				this.liczba_operacjiField = value;
			}
		}
	}
	
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class kartotekiKartotekaIssuesIssueAtrybutyRozmiar
	{
		
		private string jednostkaField;
		
		private uint valueField;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string jednostka
		{
			get
			{
				return StringExt.ReturnEmptyIfNull(this.jednostkaField);
			}
			set
			{
				this.jednostkaField = value;
			}
		}
		
		/// <summary>
		/// Value is a uint read from the element text, so a negative or empty value fails to load.
		/// jednostka comes from an attribute beside it.
		/// </summary>
		[System.Xml.Serialization.XmlTextAttribute()]
		public uint Value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}
	}
}
