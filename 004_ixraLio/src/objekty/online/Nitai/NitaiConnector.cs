/*
 * Reads downloaded product and stock files as text, strips the offer wrapper tags and the iaiext
 * namespace declaration with plain string edits, then deserializes the rest into the generated
 * products classes and returns their product entries as a list.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ixraLio.Helpers;
using ixraLio.objekty.online.Nitai.DuzyXML;
using StockXml = ixraLio.objekty.online.Nitai.StockXML;

namespace ixraLio.objekty.online.Nitai
{
    class NitaiConnector
    {
        public List<StockXml.productsProduct> PrzetworzStockXML(string file)
        {
            // Only the namespace declaration is removed here, not the iaiext: prefixes that the
            // full-catalogue method below also strips.
            return ConversionHelper.XMLStringToObject<StockXml.products>(Regex.Replace(File.ReadAllText(file),"<offer\\b[^>]*>",string.Empty).Replace("xmlns:iaiext=\"http://www.iai-shop.com/developers/iof/extensions.phtml\"",string.Empty).Replace("</offer>",string.Empty)).product.ToList();
        }

        public List<productsProduct> PrzetworzDuzyXML(string file)
        {
            return ConversionHelper.XMLStringToObject<DuzyXML.products>(Regex.Replace(File.ReadAllText(file), "<offer\\b[^>]*>", string.Empty).Replace("xmlns:iaiext=\"http://www.iai-shop.com/developers/iof/extensions.phtml\"", string.Empty).Replace("iaiext:",string.Empty).Replace("<offer>", string.Empty).Replace("</offer>", string.Empty)).product.ToList();
        }
    }
}
