/*
 * Deserializes downloaded files: the full catalogue yields the product records under rc.PRODUCTS,
 * and the stock file yields its r records, each returned as a list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using ixraLio.Helpers;
using ixraLio.objekty.online.platon.DuzyXML;
using ixraLio.objekty.online.platon.StanyXML;

namespace ixraLio.objekty.online.platon
{
    class PlatonConnector
    {
        public List<CATALOGRCRP> PrzetworzProduktyDuzy(string _file)
        {
            return ConversionHelper.XMLToObject<CATALOG>(_file).rc.PRODUCTS.ToList<CATALOGRCRP>();
        }

        public List<STOCKR> PrzetworzProduktyMaly(string _file)
        {
            return ConversionHelper.XMLToObject<STOCK>(_file).r.ToList<STOCKR>();
        }
    }
}
