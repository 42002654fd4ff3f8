/*
 * Root of the product file. XmlSerializer reads each repeated produkt element straight into the
 * array with no wrapper element, and reads the aktualizacja attribute as plain text.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.LegSanit.DuzyXML
{

	[XmlType(AnonymousType = true)]
	[XmlRoot(Namespace = "", IsNullable = false)]
	public partial class produkty
	{

		private produktyProdukt[] produktField;

		private string aktualizacjaField;

		[XmlElement("produkt")]
		public produktyProdukt[] produkt
		{
			get
			{
				return produktField;
			}
			set
			{
				produktField = value;
			}
		}

		[XmlAttribute]
		public string aktualizacja
		{
			get
			{
				return aktualizacjaField;
			}
			set
			{
				aktualizacjaField = value;
			}
		}
	}
}
