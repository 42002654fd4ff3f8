/*
 * Reads a downloaded Expression Online feed file into its root object and returns the produkty
 * entries as a list.
 */
using ixraLio.Helpers;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using ixraLio.objekty.online.Expression_Online.DuzyXML;

namespace ixraLio.objekty.online.Expression_Online
{
    class ExpressionOnlineConnector
    {
        public List<rootProdukty> PrzetworzDuzyXML(string file)
        {
            var rootObiekt = ConversionHelper.XMLToObject<root>(file);

            // ToList builds a new list from the produkty entries of the root object.
            return rootObiekt.produkty.ToList();
        }
    }
}
