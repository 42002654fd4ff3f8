/*
 * Deserializes a saved RSS product feed file and returns the items of its channel as a list; a
 * missing file or malformed XML surfaces as an exception from the open or Deserialize call.
 */
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Nefal
{
	class NefalConnector
	{
		public List<DuzyXML.rssChannelItem> PrzetworzProduktyDuzy(string _file)
		{
			System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(Nefal.DuzyXML.rss));

			using (System.IO.FileStream reader = new System.IO.FileStream(_file, System.IO.FileMode.Open))
			{
				Nefal.DuzyXML.rss result = (Nefal.DuzyXML.rss)ser.Deserialize(reader);

				return result.channel.item.ToList();
			}
		}
	}
}
