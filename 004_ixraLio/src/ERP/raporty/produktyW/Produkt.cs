/*
 * Reports one product with an action and a message, serialized as attributes of whatever element
 * holds it.
 */
namespace ixraLio.ERP.raporty.produktyW
{
	using System.Xml.Serialization;

	/// <summary>
	/// Klasa Produkt
	/// </summary>
	public class Produkt
	{
		private string id;
		/// <summary>
		/// The Id property is written under the attribute name Identyfikator, so readers must look
		/// for that name.
		/// </summary>
		[XmlAttribute("Identyfikator")]
		public string Id
		{
			get { return id; }
			set { id = value; }
		}

		private string nazwa;
		[XmlAttribute("Nazwa")]
		public string Nazwa
		{
			get { return nazwa; }
			set { nazwa = value; }
		}

		private string akcja;
		[XmlAttribute("Akcja")]
		public string Akcja
		{
			get { return akcja; }
			set { akcja = value; }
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
