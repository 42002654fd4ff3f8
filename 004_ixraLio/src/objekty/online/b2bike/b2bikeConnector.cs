/*
 * Parses b2bike large and small XML strings into product lists through ConversionHelper, reading
 * offer, then products, then product.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.b2bike.DuzyXML;
using ixraLio.objekty.online.b2bike.MalyXML;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.b2bike
{
    class b2bikeConnector
    {
        /// <summary>
        /// Namespaces are spelled out because DuzyXML and MalyXML are both imported and each
        /// defines offer and offerProductsProduct.
        /// </summary>
        public List<DuzyXML.offerProductsProduct> PrzetworzDuzyXML(string file)
        {
            return ConversionHelper.XMLStringToObject<DuzyXML.offer>(file).products.product.ToList();
        }

        public List<MalyXML.offerProductsProduct> PrzetworzMalyXML(string file)
        {
            return ConversionHelper.XMLStringToObject<MalyXML.offer>(file).products.product.ToList();
        }
    }
}
