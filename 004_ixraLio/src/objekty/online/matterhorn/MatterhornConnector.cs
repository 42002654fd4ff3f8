/*
 * Turns a matterhorn large XML file into its product list: ConversionHelper builds the products
 * root, and its product array is copied into a new list.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.matterhorn.DuzyXML;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.matterhorn
{
    class MatterhornConnector
    {
        public static List<productsProduct> PrzetworzProduktyDuzyXML(string file)
        {
            var produkty = ConversionHelper.XMLToObject<products>(file);
            return produkty.product.ToList();
        }
    }
}
