/*
 * Reads the product, price and stock XML files into typed objects and returns each root's element
 * array as a list.
 */
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Anda
{
    class AndaConnector
    {
        /// <summary>
        /// Each method delegates parsing to ConversionHelper.XMLToObject. If the root has no such
        /// elements, the array is null and ToList throws.
        /// </summary>
        public List<ixraLio.objekty.online.Anda.Products.productsProduct> ProductsXML(string file)
        {
            return Helpers.ConversionHelper.XMLToObject<ixraLio.objekty.online.Anda.Products.products>(file).product.ToList();
        }

        public List<ixraLio.objekty.online.Anda.Price.pricesPrice> PriceXML(string file)
        {
            return Helpers.ConversionHelper.XMLToObject<ixraLio.objekty.online.Anda.Price.prices>(file).price.ToList();
        }

        public List<ixraLio.objekty.online.Anda.Stock.inventoriesRecord> StockXML(string file)
        {
            return Helpers.ConversionHelper.XMLToObject<ixraLio.objekty.online.Anda.Stock.inventories>(file).record.ToList();
        }
    }
}
