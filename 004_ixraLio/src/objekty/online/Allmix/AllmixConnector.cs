/*
 * Parses the two catalogue XML layouts into flat lists of line items: the full one with
 * descriptions and images, and a short one with only code, stock, price and tax.
 */
using System.Collections.Generic;
using System.Linq;
using static ixraLio.Helpers.ConversionHelper;

namespace ixraLio.objekty.online.Allmix
{
    class AllmixConnector
    {
        public List<ixraLio.objekty.online.Allmix.DuzyXML.DocumentProductCatalogueLineLineItem> PrzetworzDuzyXML(string file)
        {
            // The Select takes the LineItem out of each Line element, keeping document order.
            return XMLToObject<ixraLio.objekty.online.Allmix.DuzyXML.DocumentProductCatalogue>(file).ProductCatalogueLines.ToList().Select(x => x.LineItem).ToList();
        }

        public List<ixraLio.objekty.online.Allmix.MalyXML.DocumentProductCatalogueLineLineItem> PrzetworzMalyXML(string file)
        {
            return XMLToObject<ixraLio.objekty.online.Allmix.MalyXML.DocumentProductCatalogue>(file).ProductCatalogueLines.ToList().Select(x => x.LineItem).ToList();
        }
    }
}
