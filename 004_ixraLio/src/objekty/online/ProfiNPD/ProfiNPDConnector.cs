/*
 * Turns the large product XML into a list of itemsItem objects.
 */
using System.Collections.Generic;
using System.Linq;
using ixraLio.objekty.online.ProfiNPD.DuzyXML;
using ixraLio.objekty.online;
using ixraLio.Helpers;

namespace ixraLio.objekty.online.ProfiNPD
{
    class ProfiNPDConnector
    {

        /// <summary>
        /// Przerabia XML na obiekt typu List
        /// </summary>
        public List<itemsItem> PrzetworzDuzyXML(string file)
        {
            // Deserializes into items, then copies its item array into a new List. If item is
            // null, ToList throws.
            return ConversionHelper.XMLToObject<items>(file).item.ToList();
        }
    }

}
