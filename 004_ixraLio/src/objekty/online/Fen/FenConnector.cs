/*
 * Deserializes Fen's two feed formats: the large file as price_list and the small one as
 * MalyXML.products. In each case the product entries are copied into a new list.
 */
using System.Collections.Generic;
using System.Linq;
using ixraLio.Helpers;
using ixraLio.objekty.online.Fen.DuzyXML;

namespace ixraLio.objekty.online.Fen
{
    class FenConnector
    {
        public  List<price_listProduct> PrzetworzProduktyXML(string file)
        {
            return ConversionHelper.XMLToObject<price_list>(file).product.ToList();
        }

        public List<MalyXML.productsProduct> PrzetworzProduktyMalyXML(string file)
        {
            return ConversionHelper.XMLToObject<MalyXML.products>(file).product.ToList();
        }
    }
}
