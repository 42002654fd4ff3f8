/*
 * Loads an Angara XML file from disk and removes the offer tags and the iaiext namespace
 * declaration and prefix by text replacement. It then deserializes the remaining text into a
 * products object and returns that object's product entries as a list, for the full or the short
 * feed.
 */
namespace ixraLio.objekty.online.Angara {
    using ixraLio.Helpers;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    internal class AngaraConnector {
        public List<DuzyXML.productsProduct> PrzetworzDuzyXML(string file) {
            // The regex removes every opening offer tag together with its attributes. The plain
            // replacements drop the namespace declaration and prefix, so prefixed elements
            // deserialize under their unprefixed names.
            return ConversionHelper.XMLStringToObject<DuzyXML.products>(Regex.Replace(File.ReadAllText(file), @"<offer\b[^>]*>", string.Empty)
                .Replace("xmlns:iaiext=\"http://www.iai-shop.com/developers/iof/extensions.phtml\"", string.Empty)
                .Replace("iaiext:", string.Empty)
                .Replace("<offer>", string.Empty)
                .Replace("</offer>", string.Empty)
            ).product.ToList();
        }
        public List<objekty.online.Angara.MalyXML.productsProduct> PrzetworzMalyXML(string file) {
            // Removes the offer tags, the namespace declaration and, as for the large feed,
            // any "iaiext:" prefixes in the text.
            return ConversionHelper.XMLStringToObject<objekty.online.Angara.MalyXML.products>(Regex.Replace(File.ReadAllText(file), @"<offer\b[^>]*>", string.Empty)
                .Replace("xmlns:iaiext=\"http://www.iai-shop.com/developers/iof/extensions.phtml\"", string.Empty)
                .Replace("iaiext:", string.Empty)
                .Replace("</offer>", string.Empty)
            ).product.ToList();
        }
    }
}
