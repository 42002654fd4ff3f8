/*
 * Deserializes a Makanu XML file into its products root through ConversionHelper and returns the
 * product entries copied into a new list.
 */
using System.Collections.Generic;
using System.Linq;
using ixraLio.objekty.online.Makanu.DuzyXML;
using ixraLio.Helpers;

namespace ixraLio.objekty.online.Makanu
{
    class MakanuConnector
    {
        public List<productsProduct> PrzetworzProduktyDuzy(string _file)
        {
            products prods = ConversionHelper.XMLToObject<products>(_file);

            return prods.product.ToList();
        }

    }
}
