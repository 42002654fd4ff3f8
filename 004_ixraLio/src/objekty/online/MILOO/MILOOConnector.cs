/*
 * Deserializes the given XML file into PRODUCTS and returns its PRODUCT entries as a list; a
 * missing PRODUCT array makes ToList throw.
 */
using ixraLio.Helpers;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.MILOO
{
    class MILOOConnector
    {
        public List<DuzyXML.PRODUCTSPRODUCT> PrzetworzDuzyXML(string file)
        {
            DuzyXML.PRODUCTS result = ConversionHelper.XMLToObject<DuzyXML.PRODUCTS>(file);
            return result.PRODUCT.ToList();
        }
    }
}
