/*
 * Holds one towar element of the product file for XmlSerializer. It keeps code, EAN, name and
 * brand as text, three prices as decimals, stock as an unsigned 16-bit number, and up to 24 image
 * references in numbered elements. Each public property reads the child element with the same
 * name, so elements must match names such as Kod and Obrazek1 exactly, including case.
 * hurtCrossoConnector returns a list of these objects after deserializing the file.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.hurtCrosso.DuzyXML
{
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public partial class towaryTowar
	{
		private string kodField;

		/// <summary>
		/// EAN is kept as a string, so leading zeros survive. A numeric type would drop them.
		/// </summary>
		private string eanField;

		private string nazwaField;

		private string markaField;

		/// <summary>
		/// The three price fields are decimals in XML number format. 19.99 parses, but 19,99 or an
		/// empty element fails the whole file.
		/// </summary>
		private decimal cenaHurtNettoField;

		private decimal cenaDetalNettoField;

		private decimal cenaDetalBruttoField;

		/// <summary>
		/// ushort holds 0 to 65535. A negative stock, a value above 65535, or a fraction such as
		/// 2.5 makes deserialization throw. A missing element leaves 0.
		/// </summary>
		private ushort stanField;

		/// <summary>
		/// The image fields are independent strings. Any field with no matching element stays null,
		/// so a file that lists Obrazek1 to Obrazek3 leaves Obrazek4 to Obrazek24 null.
		/// </summary>
		private string obrazek1Field;

		private string obrazek2Field;

		private string obrazek3Field;

		private string obrazek4Field;

		private string obrazek5Field;

		private string obrazek6Field;

		private string obrazek7Field;

		private string obrazek8Field;

		private string obrazek9Field;

		private string obrazek10Field;

		private string obrazek11Field;

		private string obrazek12Field;

		private string obrazek13Field;

		private string obrazek14Field;

		private string obrazek15Field;

		private string obrazek16Field;

		private string obrazek17Field;

		private string obrazek18Field;

		private string obrazek19Field;

		private string obrazek20Field;

		private string obrazek21Field;

		private string obrazek22Field;

		private string obrazek23Field;

		/// <summary>
		/// The count is fixed at 24. An element such as Obrazek25 has no property, so XmlSerializer
		/// skips it instead of storing it.
		/// </summary>
		private string obrazek24Field;

		public string Kod
		{
			get
			{
				return this.kodField;
			}
			set
			{
				this.kodField = value;
			}
		}

		public string Ean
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

		public string Nazwa
		{
			get
			{
				return this.nazwaField;
			}
			set
			{
				this.nazwaField = value;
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

		/// <summary>
		/// The getter and setter only store the parsed value. No rounding or currency handling
		/// happens in this class.
		/// </summary>
		public decimal CenaHurtNetto
		{
			get
			{
				return this.cenaHurtNettoField;
			}
			set
			{
				this.cenaHurtNettoField = value;
			}
		}

		public decimal CenaDetalNetto
		{
			get
			{
				return this.cenaDetalNettoField;
			}
			set
			{
				this.cenaDetalNettoField = value;
			}
		}

		public decimal CenaDetalBrutto
		{
			get
			{
				return this.cenaDetalBruttoField;
			}
			set
			{
				this.cenaDetalBruttoField = value;
			}
		}

		/// <summary>
		/// Stock here is a whole number, unlike StanTowaru in XMLROOTTowar and stan in
		/// produktyProdukt, which are decimals.
		/// </summary>
		public ushort Stan
		{
			get
			{
				return this.stanField;
			}
			set
			{
				this.stanField = value;
			}
		}

		/// <summary>
		/// Obrazek1 through Obrazek24 are plain text with no link or path check, so whatever the
		/// file holds is returned as is.
		/// </summary>
		public string Obrazek1
		{
			get
			{
				return this.obrazek1Field;
			}
			set
			{
				this.obrazek1Field = value;
			}
		}

		public string Obrazek2
		{
			get
			{
				return this.obrazek2Field;
			}
			set
			{
				this.obrazek2Field = value;
			}
		}

		public string Obrazek3
		{
			get
			{
				return this.obrazek3Field;
			}
			set
			{
				this.obrazek3Field = value;
			}
		}

		public string Obrazek4
		{
			get
			{
				return this.obrazek4Field;
			}
			set
			{
				this.obrazek4Field = value;
			}
		}

		public string Obrazek5
		{
			get
			{
				return this.obrazek5Field;
			}
			set
			{
				this.obrazek5Field = value;
			}
		}

		public string Obrazek6
		{
			get
			{
				return this.obrazek6Field;
			}
			set
			{
				this.obrazek6Field = value;
			}
		}

		public string Obrazek7
		{
			get
			{
				return this.obrazek7Field;
			}
			set
			{
				this.obrazek7Field = value;
			}
		}

		public string Obrazek8
		{
			get
			{
				return this.obrazek8Field;
			}
			set
			{
				this.obrazek8Field = value;
			}
		}

		public string Obrazek9
		{
			get
			{
				return this.obrazek9Field;
			}
			set
			{
				this.obrazek9Field = value;
			}
		}

		public string Obrazek10
		{
			get
			{
				return this.obrazek10Field;
			}
			set
			{
				this.obrazek10Field = value;
			}
		}

		public string Obrazek11
		{
			get
			{
				return this.obrazek11Field;
			}
			set
			{
				this.obrazek11Field = value;
			}
		}

		public string Obrazek12
		{
			get
			{
				return this.obrazek12Field;
			}
			set
			{
				this.obrazek12Field = value;
			}
		}

		public string Obrazek13
		{
			get
			{
				return this.obrazek13Field;
			}
			set
			{
				this.obrazek13Field = value;
			}
		}

		public string Obrazek14
		{
			get
			{
				return this.obrazek14Field;
			}
			set
			{
				this.obrazek14Field = value;
			}
		}

		public string Obrazek15
		{
			get
			{
				return this.obrazek15Field;
			}
			set
			{
				this.obrazek15Field = value;
			}
		}

		public string Obrazek16
		{
			get
			{
				return this.obrazek16Field;
			}
			set
			{
				this.obrazek16Field = value;
			}
		}

		public string Obrazek17
		{
			get
			{
				return this.obrazek17Field;
			}
			set
			{
				this.obrazek17Field = value;
			}
		}

		public string Obrazek18
		{
			get
			{
				return this.obrazek18Field;
			}
			set
			{
				this.obrazek18Field = value;
			}
		}

		public string Obrazek19
		{
			get
			{
				return this.obrazek19Field;
			}
			set
			{
				this.obrazek19Field = value;
			}
		}

		public string Obrazek20
		{
			get
			{
				return this.obrazek20Field;
			}
			set
			{
				this.obrazek20Field = value;
			}
		}

		public string Obrazek21
		{
			get
			{
				return this.obrazek21Field;
			}
			set
			{
				this.obrazek21Field = value;
			}
		}

		public string Obrazek22
		{
			get
			{
				return this.obrazek22Field;
			}
			set
			{
				this.obrazek22Field = value;
			}
		}

		public string Obrazek23
		{
			get
			{
				return this.obrazek23Field;
			}
			set
			{
				this.obrazek23Field = value;
			}
		}

		public string Obrazek24
		{
			get
			{
				return this.obrazek24Field;
			}
			set
			{
				this.obrazek24Field = value;
			}
		}
	}


}
