/*
 * Converts the large-feed XML passed as _file into the list type through
 * ConversionHelper.XMLToObject and returns its product entries as a new List. A null product array
 * makes ToList throw.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.AudioTech.DuzyXML;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.AudioTech
{
    internal class AudioTechConnector
    {
        public List<listProduct> PrzetworzProduktyDuzy(string _file)
        {
            list listOfProducts = ConversionHelper.XMLToObject<list>(_file);

            return listOfProducts.product.ToList();
        }
    }
}
