/*
 * Deserializes the product file into an import graph and returns its products copied into a list.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.MellaLor.XML;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.MellaLor
{
	class HGConnector
	{
		public List<importProduct> PrzetworzDuzyXMLNew(string file)
		{
			return ConversionHelper.XMLToObject<import>(file).products.ToList();
		}
	}
}
