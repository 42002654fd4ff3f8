/*
 * Reads a saved XML file into one feed's root type through ConversionHelper.XMLToObject and
 * returns that root's product array copied into a new List.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.AMPPolska.DuzyXML;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.AMPPolska
{
    class AMPPConnector
    {
        public List<productsProduct> PrzetworzDuzyXML(string file)
        {
            products AMPPproducts = ConversionHelper.XMLToObject<products>(file);
            return AMPPproducts.product.ToList();
        }

        /// <summary>
        /// The MalyXML types are written fully qualified because the using directive already brings
        /// the DuzyXML types of the same names into scope.
        /// </summary>
        public List<MalyXML.productsProduct> PrzetworzMalyXML(string file)
        {
            MalyXML.products AMPPproducts = ConversionHelper.XMLToObject<MalyXML.products>(file);
            return AMPPproducts.product.ToList();

        }
    }    
}
