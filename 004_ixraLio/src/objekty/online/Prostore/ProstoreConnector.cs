/*
 * Deserializes the large and small XML files with ConversionHelper.XMLToObject and returns each
 * root's product array as a List, letting any exception propagate to the caller.
 */
using ixraLio.objekty.online.Prostore.DuzyXML;
using ixraLio.objekty.online.Prostore.MalyXML;
using System.Collections.Generic;
using System.Linq;
using ixraLio.Helpers;

namespace ixraLio.objekty.online.Prostore
{
    class ProstoreConnector
    {
        public List<DuzyXML.productsProduct> PrzetworzDuzyXML(string file)
        {
            return ConversionHelper.XMLToObject<DuzyXML.products>(file).product.ToList();
        }

        public List<MalyXML.productsProduct> PrzetworzMalyXML(string file)
        {
            return ConversionHelper.XMLToObject<MalyXML.products>(file).product.ToList();
        }
    }
}
