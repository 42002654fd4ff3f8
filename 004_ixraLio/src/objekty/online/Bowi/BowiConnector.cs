/*
 * Turns two Bowi XML feeds into product lists. Each method deserializes one file shape through
 * ConversionHelper, then copies the root's product sequence into a new list, keeping no state
 * between calls.
 */
using System.Collections.Generic;
using System.Linq;
using ixraLio.Helpers;

namespace ixraLio.objekty.online.Bowi
{
	class BowiConnector
	{
		public List<ixraLio.objekty.online.Bowi.DuzyXML.productsProduct> PrzetworzDuzyXML(string file)
		{
			var o = ixraLio.Helpers.ConversionHelper.XMLToObject<ixraLio.objekty.online.Bowi.DuzyXML.products>(file);
			// ToList makes a new list, so changes to it do not touch the deserialized root; a null
			// product sequence makes ToList throw ArgumentNullException.
			var j = o.product.ToList();
			return j;
		}

		public List<ixraLio.objekty.online.Bowi.MalyXML.productsProduct> PrzetworzMalyXML(string file)
		{
			var o = ixraLio.Helpers.ConversionHelper.XMLToObject<ixraLio.objekty.online.Bowi.MalyXML.products>(file);
			var j = o.product.ToList();
			return j;
		}

	}
}
