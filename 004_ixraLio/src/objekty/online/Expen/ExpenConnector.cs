/*
 * Turns a downloaded Expen offer file into a flat list of product entries by deserializing the
 * offer root.
 */
using ixraLio.Helpers;
using System.Collections.Generic;
using System.Linq;
using ixraLio.objekty.online.Expen.DuzyXML;

namespace ixraLio.objekty.online.Expen
{
    class ExpenConnector
    {
        public List<offerProductsProduct> PrzetworzDuzyXML(string file)
        {
            var rootObiekt = ConversionHelper.XMLToObject<offer>(file);

            // products is the offerProducts wrapper, and its product array becomes the returned
            // list.
            return rootObiekt.products.product.ToList();
        }

    }
}
