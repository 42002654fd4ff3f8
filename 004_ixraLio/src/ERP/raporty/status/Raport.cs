/*
 * Lists order Status entries under a Statusy element, each written as a Status element.
 */
namespace ixraLio.ERP.raporty.status
{
	using System.Collections;
	using System.Xml.Serialization;

	/// <summary>
	/// Raport
	/// </summary>
	[System.Serializable]
	public class Raport
	{
		private ArrayList statusy = new ArrayList();

		[XmlArray("Statusy"), XmlArrayItem("Status", typeof(ixraLio.ERP.raporty.status.Status))]
		public ArrayList Statusy
		{
			get { return statusy; }
			// Assigning appends the value; the list is never replaced.
			set { statusy.Add(value); }
		}
	}
}
