/*
 * Turns a downloaded catalogue XML file into a list of catalogueProduct records by deserializing
 * the root and copying its product array into a list.
 */
namespace ixraLio.objekty.online.ProLogistics
{
    using Chilkat;
    using DuzyXML;
    using Helpers;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security.Authentication;

    internal class ProLogisticsConnector
    {
        public List<catalogueProduct> SerializeProductsXML(string file)
        {
            return ConversionHelper.XMLToObject<catalogue>(file).product.ToList();
        }
    }
  
}
