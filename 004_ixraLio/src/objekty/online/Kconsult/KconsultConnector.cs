/*
 * Turns a downloaded product XML file into an XMLROOT object graph through ConversionHelper.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.Kconsult.DuzyXML;

namespace ixraLio.objekty.online.Kconsult
{
	class KconsultConnector
	{

		public XMLROOT PrzetworzDuzyXML(string file)
		{
			return ConversionHelper.XMLToObject<XMLROOT>(file);
		}


	}
}
