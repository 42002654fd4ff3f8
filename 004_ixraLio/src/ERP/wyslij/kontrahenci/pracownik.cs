/*
 * Carries one employee contact with an action, a result message and a received flag, as XML
 * attributes.
 */
namespace ixraLio.ERP.wyslij.kontrahenci
{
	using System;
	using System.Xml.Serialization;

	/// <summary>
	/// Klasa danych pracownik
	/// </summary>
	public class pracownik
	{
		private int id = 0;
		/// <summary>
		/// Names and email start empty, so their attributes are always written. Action, Msg and
		/// sklepId start null and are left out until set.
		/// </summary>
		private string imie = string.Empty;
		private string nazwisko = string.Empty;
		private string email=string.Empty;
		private string action;
		private string msg;
		/// <summary>
		/// Odebrano starts false and Id starts 0; both are always written because value types
		/// cannot be omitted.
		/// </summary>
		private bool odebrano = false;
		private string sklepID;

		/// <summary>
		/// Id
		/// </summary>
		[XmlAttribute("Id")]
		public int Id
		{
			get { return this.id; }
			set { this.id = value; }
		}

		/// <summary>
		/// Imie
		/// </summary>
		[XmlAttribute("Imie")]
		public string Imie
		{
			get { return this.imie; }
			set { this.imie = value; }
		}

		/// <summary>
		/// Nazwisko
		/// </summary>
		[XmlAttribute("Nazwisko")]
		public string Nazwisko
		{
			get { return this.nazwisko; }
			set { this.nazwisko = value; }
		}

		/// <summary>
		/// Email
		/// </summary>
		[XmlAttribute("Email")]
		public string Email
		{
			get { return this.email; }
			set { this.email = value; }
		}

		/// <summary>
		/// Action
		/// </summary>
		[XmlAttribute("Action")]
		public string Action
		{
			get { return this.action; }
			set { this.action = value; }
		}

		/// <summary>
		/// Msg
		/// </summary>
		[XmlAttribute("Msg")]
		public string Msg
		{
			get { return this.msg; }
			set { this.msg = value; }
		}

		/// <summary>
		/// Odebrano
		/// </summary>
		[XmlAttribute("Odebrano")]
		public bool Odebrano
		{
			get { return this.odebrano; }
			set { this.odebrano = value; }
		}

		/// <summary>
		/// The attribute is named sklepId with a lower-case s, unlike the property, and it holds
		/// the id as text.
		/// </summary>
		[XmlAttribute("sklepId")]
		public string SklepID
		{
			get { return this.sklepID; }
			set { this.sklepID = value; }
		}
	}
}
