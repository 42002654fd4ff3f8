/*
 * Deserializes a saved Stewiarnia feed, short or full, into its products root and returns the
 * product entries as a list.
 */
using ixraLio.Helpers;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Stewiarnia
{
    class StewiarniaConnector
    {


        /// <summary>
        /// Both methods read the same root shape but from separate namespaces, so each returns its
        /// own productsProduct type.
        /// </summary>
        public List<MalyXML.productsProduct> PrzetworzMalyXML(string file)
        {
            var ofert = ConversionHelper.XMLToObject<ixraLio.objekty.online.Stewiarnia.MalyXML.products>(file);
            return ofert.product.ToList();
        }

        public List<DuzyXML.productsProduct> PrzetworzDuzyXML(string file)
        {
            var ofert = ConversionHelper.XMLToObject<ixraLio.objekty.online.Stewiarnia.DuzyXML.products>(file);
            return ofert.product.ToList();
        }

    }
}
