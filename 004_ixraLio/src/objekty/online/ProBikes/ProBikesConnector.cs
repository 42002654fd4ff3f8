/*
 * Parses product XML files already on disk into lists of items, using one root type per feed shape
 * and returning that root's product array as a list.
 */
namespace ixraLio.objekty.online.ProBikes
{
    using Chilkat;
    using Helpers;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security.Authentication;

    internal class ProBikesConnector
    {
        public List<DuzyXML.productsProduct> SerializeProductsDuzyXML(string file)
        {
            return ConversionHelper.XMLToObject<DuzyXML.products>(file).product.ToList();
        }

        public List<MalyXML.productsProduct> SerializeProductsMalyXML(string file)
        {
            return ConversionHelper.XMLToObject<MalyXML.products>(file).product.ToList();
        }
    }
  
}
