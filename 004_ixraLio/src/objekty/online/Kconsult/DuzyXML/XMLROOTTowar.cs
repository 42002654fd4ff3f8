/*
 * Describes one product entry as read by XmlSerializer. Each public property maps to a child
 * element of the same name, except ID, which is read from an XML attribute. Text fields become
 * strings, and stock and price fields become decimals. The type is marked anonymous, so it stands
 * for an element type declared inline rather than a named schema type.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Kconsult.DuzyXML
{
	[XmlType(AnonymousType = true)]
	[DesignerCategory("code")]
	[Serializable]
	public partial class XMLROOTTowar
	{
		private string eANField;

		/// <summary>
		/// Decimal fields are parsed in XML number format. A value like 12.50 reads fine, but 12,50
		/// or an empty element makes deserialization fail. An absent element leaves 0.
		/// </summary>
		private decimal stanTowaruField;

		private decimal cenaField;

		private decimal sugerowanaCenaDetalicznaField;

		private string markaField;

		private string kodTowaruField;

		private string nazwaTowaruField;

		private string producentField;

		private string kategoriaField;

		private string opisField;

		private string zdjecieField;

		private string idField;

		public string EAN
		{
			get
			{
				return this.eANField;
			}
			set
			{
				this.eANField = value;
			}
		}

		public decimal StanTowaru
		{
			get
			{
				return this.stanTowaruField;
			}
			set
			{
				this.stanTowaruField = value;
			}
		}

		public decimal Cena
		{
			get
			{
				return this.cenaField;
			}
			set
			{
				this.cenaField = value;
			}
		}

		public decimal SugerowanaCenaDetaliczna
		{
			get
			{
				return this.sugerowanaCenaDetalicznaField;
			}
			set
			{
				this.sugerowanaCenaDetalicznaField = value;
			}
		}

		public string Marka
		{
			get
			{
				return this.markaField;
			}
			set
			{
				this.markaField = value;
			}
		}

		public string KodTowaru
		{
			get
			{
				return this.kodTowaruField;
			}
			set
			{
				this.kodTowaruField = value;
			}
		}

		public string NazwaTowaru
		{
			get
			{
				return this.nazwaTowaruField;
			}
			set
			{
				this.nazwaTowaruField = value;
			}
		}

		public string Producent
		{
			get
			{
				return this.producentField;
			}
			set
			{
				this.producentField = value;
			}
		}

		public string Kategoria
		{
			get
			{
				return this.kategoriaField;
			}
			set
			{
				this.kategoriaField = value;
			}
		}

		public string Opis
		{
			get
			{
				return this.opisField;
			}
			set
			{
				this.opisField = value;
			}
		}

		public string Zdjecie
		{
			get
			{
				return this.zdjecieField;
			}
			set
			{
				this.zdjecieField = value;
			}
		}

		/// <summary>
		/// Read from an attribute on the product element, not from a child element, so removing
		/// XmlAttribute changes the XML this class expects.
		/// </summary>
		[XmlAttribute]
		public string ID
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
	}


}
