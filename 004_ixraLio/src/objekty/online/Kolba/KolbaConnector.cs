/*
 * Deserializes a Kolba product file through ConversionHelper.XMLToObject and returns its product
 * items as a new list.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.Kolba.DuzyXML;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Kolba
{
    class KolbaConnector
    {
        public List<productsProduct> PrzetworzDuzyXML(string file)
        {
            return ConversionHelper.XMLToObject<products>(file).product.ToList();
        }
    }
}
