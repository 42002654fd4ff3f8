/*
 * Reads either Sollux feed file through ConversionHelper.XMLToObject and returns its product array
 * as a list. The full and short feeds use separate root types from the DuzyXML and MalyXML
 * namespaces.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.Sollux.DuzyXML;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Sollux
{
    class SolluxConnector
    {
        public List<DuzyXML.productsProduct> PrzetworzDuzyXML(string file)
        {
            return ConversionHelper.XMLToObject<products>(file).product.ToList();
        }

        public List<MalyXML.productsProduct> PrzetworzMalyXML(string file)
        {
            return ConversionHelper.XMLToObject<MalyXML.products>(file).product.ToList();
        }
    }
}
