/*
 * Deserializes a product feed file into the generated XML classes through ConversionHelper and
 * returns its product entries as a new list.
 */
using System.Collections.Generic;
using System.Linq;
using HtmlAgilityPack;
using ixraLio.Helpers;
using ixraLio.objekty.online.DekoracjaDomu.XML;

namespace ixraLio.objekty.online.DekoracjaDomu
{
    internal class DekoracjaDomuConnector
    {
        public List<productsProduct> SerializeXML(string _file)
        {
            var xml = ConversionHelper.XMLToObject<products>(_file);
            return xml.product.ToList();
        }

    }
}
