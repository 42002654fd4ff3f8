using ixraLio.Helpers;
using ixraLio.objekty.online;
using ixraLio.objekty.online.Draleno;
using ixraLio.objekty.online.Draleno.DuzyXML;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Draleno
{
	/// <summary>
	/// Converts the Draleno XML file. The product elements are read from under its list root.
	/// </summary>
	class DralenoConnector
	{
		/// <summary>
		/// Metoda używająca Helper ConversionHelper.XMLToObject.
		/// W przypadku folderu Draleno muszer używać, bo dane z plików XML są źle sformatowane/udokumentowane 
		/// XML --> do obiektu przez wzgląd na inną strukturę gówowną po odzuceniu listproducts.
		/// </summary>
		/// <param name="file">Ścieżka do pliku</param>
		/// <returns>Lista obiektów typu listProduct</returns>
		public List<listProduct> PrzetworzDuzyXML(string file)
		{
			var converted = ConversionHelper.XMLToObject<list>(file);
            // product is null when the file has no product elements; an empty list is returned then.
            var asList = converted.product?.ToList() ?? new List<listProduct>();
			return asList;
		}
	}
}
