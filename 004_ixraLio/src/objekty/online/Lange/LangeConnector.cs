/*
 * Deserializes a downloaded Lange full XML file through the shared helper into an offer object and
 * returns its product entries as a list.
 */
using System.Collections.Generic;
using System.Linq;


namespace ixraLio.objekty.online.Lange
{
    class LangeConnector
    {
        /// <summary>
        /// ceny stany
        /// </summary>
        public List<DuzyXML.offerProduct> PrzetworzProduktyDuzyXML(string file)
        {
            var arr = Helpers.ConversionHelper.XMLToObject<DuzyXML.offer>(file).product.ToList();
            return arr;
        }
    }
}
