using ixraLio.Helpers;
using ixraLio.objekty.online.Ramirez.DuzyXML;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Ramirez
{
    /// <summary>
    /// Turns a saved Ramirez file into a list of items.
    /// </summary>
    class RamirezConnector
    {
        /// <summary>
        /// pobiera duzy xml i przetwarza do generycznej listy
        /// </summary>
        /// <param name="_file"></param>
        /// <returns></returns>
        public List<productsItem> PrzetworzProduktyDuzy(string _file)
        {
            // A root with no item elements leaves products.item null, and ToList then throws.
            var products = ConversionHelper.XMLToObject<products>(_file);
            return products.item.ToList();
        }




    }
}
