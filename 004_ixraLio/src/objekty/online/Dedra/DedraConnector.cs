/*
 * Deserializes a product_list XML through ConversionHelper.XMLToObject and returns its product
 * entries as a list, or an empty list when the result or its product array is null.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.Dedra.DuzyXML;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Dedra
{
    class DedraConnector
    {
        public List<product_listProduct> PrzetworzDuzyXML(string file)
        {
            product_list factoty;
            factoty = ConversionHelper.XMLToObject<product_list>(file);

            if (factoty != null && factoty.product != null)
            {
                return factoty.product.ToList();
            }
            else
            {
                return new List<product_listProduct>();
            }
        }
    }

}
