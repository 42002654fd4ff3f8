/*
 * Cleans a downloaded feed file in place, then deserializes it with XmlSerializer into an xml root
 * and returns its product entries as a list of xmlProduct.
 */
namespace ixraLio.objekty.online.OlekMotocykle
{
    using ixraLio.objekty.online.OlekMotocykle.DuzyXML;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Xml.Serialization;

    internal class OlekMotocykleConnector
    {
        public List<xmlProduct> PrzetworzProduktyXML(string file)
        {
            string text = File.ReadAllText(file);
            // Drops whitespace-only lines together with their line breaks, and removes the two
            // empty comment forms. The cleaned text overwrites the input file before it is
            // reopened for parsing.
            text = Regex.Replace(text, @"^\s+$[\r\n]*", string.Empty, RegexOptions.Multiline)
                .Replace("<!-- -->", string.Empty)
                .Replace("<!--  -->", string.Empty);
            File.WriteAllText(file, text);
            XmlSerializer serializer = new XmlSerializer(typeof(xml));
            using (FileStream stream = new FileStream(file, FileMode.Open))
            {
                var result = (xml)serializer.Deserialize(stream);
                return result.product.ToList();
            }
        }
    }
}
