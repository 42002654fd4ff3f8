/*
 * Deserializes a saved offer file and returns the offers of its group as a list, but only when the
 * group's name attribute is exactly "list"; any other name, compared case-sensitively, ends in an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Navio
{
	class NavioConnector
	{
		public List<DuzyXML.offersGroupO> PrzetworzProduktyDuzy(string _file)
		{
			System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(Navio.DuzyXML.offers));

			using (System.IO.FileStream reader = new System.IO.FileStream(_file, System.IO.FileMode.Open))
			{
				Navio.DuzyXML.offers result = (Navio.DuzyXML.offers)ser.Deserialize(reader);

				if (result.group.name == "list")
				{
					return result.group.o.ToList();
				}
				else
				{
					throw new Exception("Typ pliku z abStore nie jest zgodny z typem \"list\".");
				}
			}
		}
	}
}
