/*
 * Deserializes a downloaded LaurenDesign full XML file into an offers object and returns its o
 * entries, one per offer, as a list.
 */
using System.Collections.Generic;
using System.Linq;


namespace ixraLio.objekty.online.LaurenDesign
{
    class LaurenDesignConnector
    {
        /// <summary>
        /// ceny stany
        /// </summary>
        public List<DuzyXML.offersO> PrzetworzProduktyDuzyXML(string file)
        {
            var arr = Helpers.ConversionHelper.XMLToObject<DuzyXML.offers>(file).o;
            return arr.ToList();
        }
    }
}
