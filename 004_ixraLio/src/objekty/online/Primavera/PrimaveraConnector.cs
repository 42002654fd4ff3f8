using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using ixraLio.Helpers;

namespace ixraLio.objekty.online.Primavera
{
    class PrimaveraConnector
    {
        /// <summary>
        /// Reads a stock file in the produkty/produkt layout into a list. If the file has no
        /// produkt element, an empty list is returned.
        /// </summary>
        public List<StanyXML.produktyProdukt> SerializeStocksXML(string file)
        {
            return (ConversionHelper.XMLToObject<StanyXML.produkty>(file).produkt ?? Enumerable.Empty<StanyXML.produktyProdukt>()).ToList();
        }

        /// <summary>
        /// Reads the large product file in the products/product layout; a file without product
        /// elements gives an empty list in the same way.
        /// </summary>
        public List<DuzyXML.productsProduct> SerializeProductsXML(string file)
        {
            return (ConversionHelper.XMLToObject<DuzyXML.products>(file).product ?? Enumerable.Empty<DuzyXML.productsProduct>()).ToList();
        }
    }
}
