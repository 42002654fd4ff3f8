/*
 * Holds one order status update, with delivery flags and a message, as XML attributes.
 */
namespace ixraLio.ERP.raporty.status
{
	using System;
	using System.Xml.Serialization;

	/// <summary>
	/// Klasa Status
	/// </summary>
	[Serializable()]
	public class Status
	{
		private int identyfikator;
		[XmlAttribute("Identyfikator")]
		public int Identyfikator
		{
			get { return identyfikator; }
			set { identyfikator = value; }
		}

		private string numer;
		[XmlAttribute("Numer")]
		public string Numer
		{
			get { return numer; }
			set { numer = value; }
		}

		/// <summary>
		/// A member cannot be named Status inside class Status, so the attribute supplies that XML
		/// name. The value defaults to 0.
		/// </summary>
		private int status = 0;
		[XmlAttribute("Status")]
		public int Status_zam
		{
			get { return this.status; }
			set { this.status = value; }
		}

		/// <summary>
		/// A DateTime attribute is always written, in xs:dateTime form; an unset value appears as
		/// DateTime.MinValue.
		/// </summary>
		private DateTime czas;
		[XmlAttribute("Czas")]
		public DateTime Czas
		{
			get { return czas; }
			set { czas = value; }
		}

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

		private string komunikat;
		[XmlAttribute("Komunikat")]
		public string Komunikat
		{
			get { return komunikat; }
			set { komunikat = value; }
		}
	}
}
