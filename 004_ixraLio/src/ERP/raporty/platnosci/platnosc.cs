/*
 * Carries one payment record as attributes of a Platnosc element. Dates, amounts and currency are
 * plain strings, so they are written exactly as set, with no formatting or parsing.
 */
namespace ixraLio.ERP.raporty.platnosci
{
	using System;
	using System.Xml.Serialization;

	/// <summary>
	/// Klasa platnosc
	/// </summary>
	[Serializable()]
	public class platnosc
	{
		private string id;
		[XmlAttribute("Id")]
		public string Id
		{
			get { return id; }
			set { id = value; }
		}

		private string data;
		[XmlAttribute("Data")]
		public string Data
		{
			get { return data; }
			set { data = value; }
		}

		private string termin;
		[XmlAttribute("Termin")]
		public string Termin
		{
			get { return termin; }
			set { termin = value; }
		}

		/// <summary>
		/// The amount text is written verbatim; any decimal separator or rounding depends on the
		/// code that fills it.
		/// </summary>
		private string wartosc;
		[XmlAttribute("Wartosc")]
		public string Wartosc
		{
			get { return wartosc; }
			set { wartosc = value; }
		}

		private string waluta;
		[XmlAttribute("Waluta")]
		public string Waluta
		{
			get { return waluta; }
			set { waluta = value; }
		}

		private string nazwa;
		[XmlAttribute("Nazwa")]
		public string Nazwa
		{
			get { return nazwa; }
			set { nazwa = value; }
		}

		private string dokument;
		[XmlAttribute("Dokument")]
		public string Dokument
		{
			get { return dokument; }
			set { dokument = value; }
		}

		private string naleznosc;
		[XmlAttribute("Naleznosc")]
		public string Naleznosc
		{
			get { return naleznosc; }
			set { naleznosc = value; }
		}

		/// <summary>
		/// Bool attributes are always written, as true or false. String attributes left null are
		/// omitted from the element.
		/// </summary>
		private bool wyslano;
		[XmlAttribute("Wyslano")]
		public bool Wyslano
		{
			get { return wyslano; }
			set { wyslano = value; }
		}

		private bool odebrano;
		[XmlAttribute("Odebrano")]
		public bool Odebrano
		{
			get { return odebrano; }
			set { odebrano = value; }
		}

		/// <summary>
		/// Serialized under the attribute name Komunikat, not Msg.
		/// </summary>
		private string msg;
		[XmlAttribute("Komunikat")]
		public string Msg
		{
			get { return this.msg; }
			set { this.msg = value; }
		}

		/// <summary>
		/// Written under the upper-case name NIP. XML names are case-sensitive, so readers must
		/// match it exactly.
		/// </summary>
		private string nip;
		[XmlAttribute("NIP")]
		public string NIP
		{
			get { return this.nip; }
			set { this.nip = value; }
		}

		private string email;
		[XmlAttribute("Email")]
		public string Email
		{
			get { return this.email; }
			set { this.email = value; }
		}
	}
}
