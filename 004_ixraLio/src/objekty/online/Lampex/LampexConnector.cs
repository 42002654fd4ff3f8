/*
 * Loads a saved Lampex full XML file into an offers object through the shared helper and returns
 * its product entries as a list.
 */
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Lampex
{
    class LampexConnector
    {
        public List<DuzyXML.offersProduct> PrzetworzProduktyDuzy(string _file)
        {
            var arr = Helpers.ConversionHelper.XMLToObject<DuzyXML.offers>(_file).product.ToList();
            return arr;
        }
    }
}
