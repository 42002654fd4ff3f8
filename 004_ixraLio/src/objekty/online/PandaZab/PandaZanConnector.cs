/*
 * Deserializes the two downloaded XML files, each with a PRODUCTS root, through ConversionHelper.
 * PrzetworzDuzyXML returns the product list held by the deserialized object itself, while
 * PrzetworzStanyXML returns a copy of the stock list.
 */
using ixraLio.objekty.online.PandaZab.DuzyXML;
using ixraLio.objekty.online.PandaZab.MalyXML;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Windows.Forms;
using ixraLio.Helpers;

namespace ixraLio.objekty.online.PandaZab
{
    class PandaZanConnector
    {
        public List<ixraLio.objekty.online.PandaZab.DuzyXML.PRODUCTSPRODUCT> PrzetworzDuzyXML(string file)
        {
            return ConversionHelper.XMLToObject<ixraLio.objekty.online.PandaZab.DuzyXML.PRODUCTS>(file).PRODUCT;
        }

        public List<ixraLio.objekty.online.PandaZab.MalyXML.PRODUCTSPRODUCT> PrzetworzStanyXML(string file)
        {
            return ConversionHelper.XMLToObject<ixraLio.objekty.online.PandaZab.MalyXML.PRODUCTS>(file).PRODUCT.ToList();
        }
    }
}
