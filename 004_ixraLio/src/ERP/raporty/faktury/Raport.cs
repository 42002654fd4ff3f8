namespace ixraLio.ERP.raporty.faktury
{
	using System.Xml.Serialization;

	/// <summary>
	/// Klasa Raport
	/// </summary>
	public class Raport
	{
		private System.Collections.ArrayList zamowienia = new System.Collections.ArrayList();
		/// <summary>
		/// Items must be bralaVik.zam.Eksport.zamowienie; other types in the list fail at
		/// serialization.
		/// </summary>
		[XmlArray("Zamowienia"), XmlArrayItem("Zamowienie", typeof(bralaVik.zam.Eksport.zamowienie))]
		public System.Collections.ArrayList Zamowienia
		{
			get { return zamowienia; }
			// Assigning adds the value as one item instead of replacing the list.
			set { this.zamowienia.Add(value); }
		}
	}
}
