/*
 * Groups Powiazany links under a Powiazane element.
 */
namespace ixraLio.ERP.raporty.powiazane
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
		private ArrayList powiazane = new ArrayList();
		[XmlArray("Powiazane"), XmlArrayItem("Powiazany", typeof(ixraLio.ERP.raporty.powiazane.Powiazany))]
		public ArrayList Powiazane
		{
			get { return powiazane; }
			// Assigning adds the value as a single item rather than replacing the list.
			set { this.powiazane.Add(value); }
		}
	}
}
