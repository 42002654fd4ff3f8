/*
 * Turns XML input into lists of records. Each method passes file unchanged to
 * ConversionHelper.XMLToObject for one root type, then copies one array from that root into a new
 * List.
 */
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.MOB {

	class MOBConnector {

		public List<DuzyXML.productinformationProduct> PrzetworzDuzyXML(string file) {
			var productInformation = Helpers.ConversionHelper.XMLToObject<DuzyXML.productinformation>(file);
			return productInformation.products.ToList();
		}

		public List<StanyXML.stocklistStock> PrzetworzStanyXML(string file) {
			var stockList = Helpers.ConversionHelper.XMLToObject<StanyXML.stocklist>(file);
			return stockList.stock.ToList();
		}

		public List<OpisyXML.printing_informationProduct> PrzetworzOpisyXML(string file) {
			var printingInformation = Helpers.ConversionHelper.XMLToObject<OpisyXML.printing_information>(file);
			return printingInformation.products.ToList();
		}

		/// <summary>
		/// Deserializes the same root type as PrzetworzOpisyXML but returns its technique
		/// descriptions instead of its products. Each call parses the input again, so getting both
		/// lists costs two full deserializations.
		/// </summary>
		public List<OpisyXML.printing_informationPrinting_technique_description> PrzetworzTechnicznyOpisXML(string file) {
			var printingInformation = Helpers.ConversionHelper.XMLToObject<OpisyXML.printing_information>(file);
			return printingInformation.printing_technique_descriptions.ToList();
		}

		public List<CenyXML.pricelistPrice> PrzetworzCenyXML(string file) {
			var priceList = Helpers.ConversionHelper.XMLToObject<CenyXML.pricelist>(file);
			return priceList.price.ToList();
		}
	}
}
