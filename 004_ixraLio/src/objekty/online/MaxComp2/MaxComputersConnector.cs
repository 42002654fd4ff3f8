/*
 * Loads the larger or smaller MaxComp2 export file through ConversionHelper.XMLToObject and copies
 * its products into a list; unqualified exportProduct and export name the larger format through
 * the using directive.
 */
using System.Collections.Generic;
using System.Linq;
using ixraLio.objekty.online.MaxComp2.DuzyXML;
using ixraLio.Helpers;

namespace ixraLio.objekty.online.MaxComp2
{
    public class MaxComputersConnector
    {
        public List<exportProduct> PrzetworzProduktyDuzy(string _file)
        {
            var products = ConversionHelper.XMLToObject<export>(_file).products;
            return products.ToList();
        }

        public List<MalyXML.exportProduct> PrzetworzMalyXML(string file)
        {
            var products = ConversionHelper.XMLToObject<MalyXML.export>(file).products;
            return products.ToList();
        }
    }
}
