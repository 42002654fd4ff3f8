/*
 * Deserializes the product XML file into the generated products type through
 * ConversionHelper.XMLToObject and returns its product elements as a list.
 */
using ixraLio.Helpers;
using ixraLio.Properties;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ixraLio.objekty.online.CentralaZabawek
{
    class CentralaZabawekConnector
    {
        public List<MalyXML.productsProduct> PrzetworzMalyXML(string file)
        {
            MalyXML.products _collection = ConversionHelper.XMLToObject<MalyXML.products>(file);

            return _collection.product.ToList();
        }
    }
}
