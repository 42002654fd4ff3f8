/*
 * Turns a ForceTop XML file into its line items: each method hands the file to
 * ConversionHelper.XMLToObject for the matching root type and returns the LineItem of every line,
 * in document order.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.ForceTop.DuzyXML;
using ixraLio.objekty.online.ForceTop.MalyXML;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.ForceTop
{
    internal class ForceTopConnector
    {
        public List<DocumentProductCatalogueLineLineItem> PrzetworzDuzyXML(string file) => ConversionHelper.XMLToObject<DocumentProductCatalogue>(file).ProductCatalogueLines.ToList().Select(x => { return x.LineItem; }).ToList();
        public List<DocumentInventoryReportLineLineItem> PrzetworzMalyXML(string file) => ConversionHelper.XMLToObject<DocumentInventoryReport>(file).InventoryReportLines.ToList().Select(x => { return x.LineItem; }).ToList();
    }
}
