/*
 * Deserializes a products XML through ConversionHelper.XMLToObject and returns its groups
 * collection as a new list of productsProduct.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.Decoking.DuzyXML;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Decoking
{
    class DecokingConnector
    {
        public List<productsProduct> PrzetworzDuzyXML(string file)
        {
            return ConversionHelper.XMLToObject<products>(file).groups.ToList();
        }
    }

}
