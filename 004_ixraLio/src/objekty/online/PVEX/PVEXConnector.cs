/*
 * Turns supplier XML into lists by passing the deserialization to ConversionHelper. Product XML
 * can come from a file path or from an in-memory string; stock XML comes from a file path.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.PVEX.ProductsXML;
using ixraLio.objekty.online.PVEX.StocksXML;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.PVEX
{
    class PVEXConnector
    {
        /// <summary>
        /// Serializuje xml do generycznej listy
        /// </summary>
        /// <param name="file"></param>
        /// <returns>Lista</returns>
        public List<ArrayOfProductsProductProductsProduct> SerializeProductsXML(string file)
        {
            // If the deserialized root has no productsProduct collection, ToList throws
            // ArgumentNullException instead of returning an empty list.
            var products = ConversionHelper.XMLToObject<ArrayOfProductsProduct>(file);
            return products.productsProduct.ToList();
        }

        public List<ArrayOfProductsProductProductsProduct> SerializeContent(string content)
        {
            var products = ConversionHelper.XMLStringToObject<ArrayOfProductsProduct>(content);
            return products.productsProduct.ToList();
        }

        /// <summary>
        /// Serializuje xml do generycznej listy
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public List<produktyProdukt> SerializeStocksXML(string file)
        {
            // Stocks use a separate root type, produkty, and its produkt collection becomes the
            // returned list.
            var stocks = ConversionHelper.XMLToObject<produkty>(file);
            return stocks.produkt.ToList();
        }
    }
}
