/*
 * Turns feed text into typed lists: products and categories come from JSON through
 * Newtonsoft.Json, and stock offers come from XML through ConversionHelper.XMLStringToObject. The
 * class keeps no state, so its three methods are independent and can be called in any order.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using static ixraLio.Helpers.ConversionHelper;

namespace ixraLio.objekty.online.ELKO
{
    internal class ELKOConnector
    {

        #region PRODUKTY


        public List<ProduktyJSON.Class1>
            PrzetworzJSONXML(string file)
        {
            return JsonConvert.DeserializeObject<List<ProduktyJSON.Class1>>(file);
        }


        #endregion

        #region KATEGORIE

        public List<KategorieJSON.Class1>
            PrzetworzKategorieJSON(string file)
        {
            return JsonConvert.DeserializeObject<List<KategorieJSON.Class1>>(file);
        }



        #endregion

        #region STOCKI

        /// <summary>
        /// The offers root is deserialized first, then its o array is copied to a list; ToList
        /// throws ArgumentNullException when the root has no o array.
        /// </summary>
        public List<StocksXML.offersO>
            PrzetworzStockiXML(string file)
        { return XMLStringToObject<StocksXML.offers>(file).o.ToList(); }

        #endregion
    }
}
