/*
 * Loads the offers XML file through ConversionHelper.XMLToObject and returns its offer elements as
 * a list.
 */
using System.Collections.Generic;
using System.Linq;
using ixraLio.Helpers;
using ixraLio.objekty.online.Garett.DuzyXML;

namespace ixraLio.objekty.online.Garett
{
	class GarettConnector
	{
		public List<offersOffer> PrzetworzDuzyXML(string file)
		{
			offers offers = ConversionHelper.XMLToObject<offers>(file);
			return offers.offer.ToList();
		}
	}

}
