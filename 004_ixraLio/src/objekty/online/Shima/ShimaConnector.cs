/*
 * Turns its argument into a list of productsProduct entries: it hands the argument to
 * ConversionHelper.XMLStringToObject with the products root and copies the resulting product array
 * into a list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using ixraLio.Helpers;
using ixraLio.objekty.online.Shima.DuzyXML;


namespace ixraLio.objekty.online.Shima
{
    class ShimaConnector
    {
        public List<productsProduct> PrzetworzDuzyXML(string file)
        {
            return ConversionHelper.XMLStringToObject<ixraLio.objekty.online.Shima.DuzyXML.products>(file).product.ToList();
        }
    }

}
