/*
 * Parses the four downloaded feed files, products, prices, categories and stock, each with its own
 * root type, and returns the root's item array as a list. Every call reads the file from disk
 * again; nothing is cached between calls.
 */
namespace ixraLio.objekty.online.PromotionWay
{
    using Helpers;
    using System.Collections.Generic;
    using System.Linq;

    internal class PromotionWayConnector
    {
        public List<DuzyXML.xmlProduct> PrzetworzProduktyXML(string file)
        {
            return ConversionHelper.XMLToObject<DuzyXML.xml>(file).product.ToList();
        }
        public List<CenyXML.xmlProduct> PrzetworzCenyXML(string file)
        {
            return ConversionHelper.XMLToObject<CenyXML.xml>(file).product.ToList();
        }
        public List<KategorieXML.xmlCategory> PrzetworzKategorieXML(string file)
        {
            return ConversionHelper.XMLToObject<KategorieXML.xml>(file).category.ToList();
        }
        public List<StanyXML.xmlProduct> PrzetworzStanyXML(string file)
        {
            return ConversionHelper.XMLToObject<StanyXML.xml>(file).product.ToList();
        }
    }
}
