/*
 * Reads Canagri product data in two shapes: a tab-separated text file, parsed by the CSV
 * transformer into Produkty objects, and an XML file, deserialized through ConversionHelper into
 * offersO records. Each method returns a new list and keeps no state between calls.
 */
using System.Collections.Generic;
using System.Linq;

using ixraLio.Helpers;

namespace ixraLio.objekty.online.Canagri
{
	class CanagriConnector
	{
		/// <summary>
		/// Reads the Canagri tab-separated feed. Any failure is passed on to the caller.
		/// </summary>
		public List<DuzyCSV.Produkty> PrzetworzDuzyCSV(string _file)
		{
			try
			{
				ixraLio.TranformtionHelper.CSV csv = new ixraLio.TranformtionHelper.CSV();
				csv.DefineRootElement("ProduktyMap");
				csv.DefineItemElement("Produkty");
				csv.DefineEncoding("UTF-8");
				csv.DefineFirstRowHeader(true);
				csv.DefineQuote('"');
				csv.DefineDelimiter("\t");
				csv.DefineNamespace("ixraLio.objekty.online.Canagri.DuzyCSV");
				// Passing false for useUserOverride makes parsing ignore the machine's regional
				// overrides, so numbers follow plain en-US rules, with a dot as the decimal
				// separator.
				csv.DefineCultureInfo(new System.Globalization.CultureInfo("en-US", false));
				// The whole file is read into one string before parsing, so memory use grows with
				// the file size.
				ixraLio.TranformtionHelper.ReturnObject tr = csv.GetTransformatedObject(System.IO.File.ReadAllText(_file));
				// Cast throws InvalidCastException if any item is not a Produkty, and
				// ArgumentNullException if XMLObject is null.
				var o = ((System.Collections.IEnumerable)tr.XMLObject).Cast<ixraLio.objekty.online.Canagri.DuzyCSV.Produkty>()
				.ToList();
				return o;
			}
			catch
			{
				throw;
			}
		}

		public List<ixraLio.objekty.online.Canagri.DuzyXML.offersO> PrzetworzDuzyXML(string file)
		{
			ixraLio.objekty.online.Canagri.DuzyXML.offers o = ixraLio.Helpers.ConversionHelper.XMLToObject<ixraLio.objekty.online.Canagri.DuzyXML.offers>(file);
			var j = o.o.ToList();
			return j;
		}
	}
}
