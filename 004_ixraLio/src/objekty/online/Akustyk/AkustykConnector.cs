/*
 * Reads a product XML whose root is a products element and returns its product entries as a list,
 * using the shared XML conversion helper.
 */
using System.Collections.Generic;
using System.Linq;
using static ixraLio.Helpers.ConversionHelper;

namespace ixraLio.objekty.online.Akustyk
{
    class AkustykConnector
    {
        public List<ixraLio.objekty.online.Akustyk.DuzyXML.productsProduct> PrzetworzProduktyDuzyXML(string file)
        {
            return XMLToObject<ixraLio.objekty.online.Akustyk.DuzyXML.products>(file).product.ToList();
        }
    }
}
