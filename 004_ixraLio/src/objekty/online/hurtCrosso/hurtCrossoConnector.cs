/*
 * Deserializes the product file through ConversionHelper and returns the towar list of its root
 * object.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using ixraLio.Helpers;
using ixraLio.objekty.online.hurtCrosso.DuzyXML;

namespace ixraLio.objekty.online.hurtCrosso
{
	class hurtCrossoConnector
	{
		public List<towaryTowar> PrzetworzDuzyXML(string file)
		{
			return ConversionHelper.XMLToObject<towary>(file).towar;
		}
	}
}
