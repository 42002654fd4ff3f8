/*
 * Lists Produkt results under a Produkty element, one Produkt element each.
 */
namespace ixraLio.ERP.raporty.produktyW
{
	using System;
	using System.Xml.Serialization;
	using System.Collections;

	/// <summary>
	/// Raport
	/// </summary>
	[System.Serializable()]
	public class Raport
	{
		private ArrayList produkty = new ArrayList();
		[XmlArray("Produkty"), XmlArrayItem("Produkt", typeof(Produkt))]
		public ArrayList Produkty
		{
			get { return produkty; }
			// Assigning appends the value as one item.
			set { produkty.Add(value); }
		}
	}
}
