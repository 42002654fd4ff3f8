/*
 * Both methods pass a file path to ConversionHelper.XMLToObject with a root type and copy the
 * resulting array into a new list: products entries for one, catalogue Line entries for the other.
 */
using System.Collections.Generic;
using System.Linq;
using ixraLio.Helpers;
using ixraLio.objekty.online.Vidis.DuzyXML;

namespace ixraLio.objekty.online.Vidis
{
    internal class VidisConnector
    {
        public List<productsProduct> PrzetworzDuzyXML(string file)
        {            
            return ConversionHelper.XMLToObject<products>(file).product.ToList();
        }

        public List<MalyXML.DocumentProductCatalogueLine> PrzetworzStanyXML(string file)
        {
            return ConversionHelper.XMLToObject<MalyXML.DocumentProductCatalogue>(file).ProductCatalogueLines.ToList();
        }
    }
}
