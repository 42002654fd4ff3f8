/*
 * Reads Kontri feed files into lists of deserialized objects. Products, categories, producers,
 * both colour lists, sizes, brands and materials come from the DuzyXML ROOT brought in by the
 * using directive. Stocks and photos use the StanyXML and ZdjeciaXML roots instead. Each method
 * loads and deserializes the whole file again, so taking several lists from one file parses it
 * several times.
 */
using ixraLio.objekty.online.Kontri;
using ixraLio.objekty.online.Kontri.DuzyXML;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Kontri
{
	internal class kontriConnector
	{

		public List<ROOTPRODUKT> SerializeProducts(string file)
		{
			return ixraLio.Helpers.ConversionHelper.XMLToObject<ROOT>(file).PRODUKTY.ToList();
		}

		public List<ROOTKATEGORIA> SerializeCategories(string file)
		{
			return ixraLio.Helpers.ConversionHelper.XMLToObject<ROOT>(file).KATEGORIE.ToList();
		}

		public List<ROOTPRODUCENT> SerializeProducers(string file)
		{
			return ixraLio.Helpers.ConversionHelper.XMLToObject<ROOT>(file).PRODUCENCI.ToList();
		}

		public List<ROOTKOLOR> SerializeBasicColors(string file)
		{
			return ixraLio.Helpers.ConversionHelper.XMLToObject<ROOT>(file).KOLORY_PODSTAWOWE.ToList();
		}

		public List<ROOTKOLOR1> SerializeProducersColors(string file)
		{
			return ixraLio.Helpers.ConversionHelper.XMLToObject<ROOT>(file).KOLORY_PRODUCENTA.ToList();
		}

		public List<ROOTROZMIAR> SerializeSizes(string file)
		{
			return ixraLio.Helpers.ConversionHelper.XMLToObject<ROOT>(file) .ROZMIARY.ToList();
		}

		public List<ROOTMARKA> SerializeBrands(string file)
		{
			return ixraLio.Helpers.ConversionHelper.XMLToObject<ROOT>(file).MARKI.ToList();
		}

		public List<ROOTSUROWIEC> SerializeMaterials(string file)
		{
			return ixraLio.Helpers.ConversionHelper.XMLToObject<ROOT>(file).SUROWCE.ToList();
		}

		/// <summary>
		/// Qualified names are needed because ROOT and ROOTPRODUKT exist in three namespaces here.
		/// </summary>
		public List<StanyXML.ROOTPRODUKT> SerializeStocks(string file)
		{
			return ixraLio.Helpers.ConversionHelper.XMLToObject<StanyXML.ROOT>(file).TOWARY.ToList();
		}

		public List<ZdjeciaXML.ROOTPRODUKT> SerializePhotos(string file)
		{
			return ixraLio.Helpers.ConversionHelper.XMLToObject<ZdjeciaXML.ROOT>(file).TOWARY.ToList();
		}
	}
}
