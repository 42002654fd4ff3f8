/*
 * Reads a saved AGD Galicja feed file and returns it deserialized as an agito object.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.AGDGalicja.DuzyXML;
using ixraLio.objekty.online.AGDGalicja;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.AGDGalicja
{
	class AGDGalicjaConnector
	{
		public agito PrzetworzDuzyXML(string file)
		{
			var result = ConversionHelper.XMLToObject<agito>(file);
			return result;
		}
	}
}
