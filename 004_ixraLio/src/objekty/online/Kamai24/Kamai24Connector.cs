/*
 * Turns a Kamai24 feed file into a list of products through the shared XML-to-object helper, using
 * the large feed's class tree or the small feed's.
 */
using ixraLio.Helpers;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Kamai24
{
    class Kamai24Connector
    {
        public List<ixraLio.objekty.online.Kamai24.DuzyXML.offerProductsProduct> PrzetworzDuzyXML(string file)
        {
            // A missing products element throws here instead of returning an empty list, and so
            // does a products element with no product children.
            return ConversionHelper.XMLToObject<ixraLio.objekty.online.Kamai24.DuzyXML.offer>(file).products.product.ToList();
        }

        public List<ixraLio.objekty.online.Kamai24.MalyXML.offerProductsProduct> PrzetworzMalyXML(string file)
        {
            return ConversionHelper.XMLToObject<ixraLio.objekty.online.Kamai24.MalyXML.offer>(file).products.product.ToList();
        }
    }
}
