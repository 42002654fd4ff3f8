/*
 * Loads the larger or the smaller product feed through XMLStringToObject, each into its own
 * products type, and returns that type's product entries as a new list.
 */
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.ParfumCompany
{
    class ParfumCompanyConnector
    {
        public List<DuzyXML.productsProduct> PrzetworzDuzyXML(string file)
        {
            return Helpers.ConversionHelper.XMLStringToObject<DuzyXML.products>(file).product.ToList();
        }
        public List<MalyXML.productsProduct> PrzetworzMalyXML(string file)
        {
            return Helpers.ConversionHelper.XMLStringToObject<MalyXML.products>(file).product.ToList();
        }
    }
}
