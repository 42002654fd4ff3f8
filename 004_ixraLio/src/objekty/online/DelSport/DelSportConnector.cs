/*
 * Deserializes a product list XML file through ConversionHelper and copies its product elements
 * into a new list for the caller.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.DelSport.DuzyXML;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.DelSport
{
    internal class DelSportConnector
    {
        public List<listProduct> PrzetworzProduktyDuzyXML(string _file)
        {
            var xml = ConversionHelper.XMLToObject<list>(_file);
            return xml.product.ToList();
        }

    }
}
