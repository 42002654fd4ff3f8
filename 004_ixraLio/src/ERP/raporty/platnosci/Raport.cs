/*
 * Collects platnosc objects under a Platnosci element, one Platnosc element per item.
 */
namespace ixraLio.ERP.raporty.platnosci
{
	using System.Collections;
	using System.Xml.Serialization;

	/// <summary>
	/// Raport
	/// </summary>
	[System.Serializable]
	public class Raport
	{
		private ArrayList platnosci = new ArrayList();

		[XmlArray("Platnosci"), XmlArrayItem("Platnosc", typeof(ixraLio.ERP.raporty.platnosci.platnosc))]
		public ArrayList Platnosci
		{
			get { return platnosci; }
			// Assigning adds the value as a single item; the list itself is never replaced.
			set { this.platnosci.Add(value); }
		}
	}
}
