/*
 * Deserializes the product file with XmlSerializer and returns its products as a list.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using ixraLio.objekty.online.LegSanit.DuzyXML;

namespace ixraLio.objekty.online.LegSanit
{
	class LegSanitConnector
	{
		public List<produktyProdukt> PrzetworzProduktyDuzyXML(string _file)
		{
			var serializer = new XmlSerializer(typeof(produkty));
			// FileMode.Open requires the file to exist already. The stream is closed when the
			// using block ends, after the list has been built.
			using (var fileStream = new FileStream(_file, FileMode.Open))
			{
				var deserializedData = (produkty)serializer.Deserialize(fileStream);
				return deserializedData.produkt.ToList();
			}
		}
	}
}
