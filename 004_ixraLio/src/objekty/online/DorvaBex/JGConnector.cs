/*
 * Each method reads a whole XML file with ConversionHelper.XMLToObject and copies the item array
 * under its root into a new list, so nothing is cached between calls.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.DorvaBex.StanyXML;
using ixraLio.objekty.online.DorvaBex.XML;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.DorvaBex
{
    /// <summary>
    /// Parses the DorvaBex product file and stock file into lists.
    /// </summary>
    class JGConnector
    {
        public List<rootListitem> PrzetworzDuzyXML(string file)
        {
            return ConversionHelper.XMLToObject<root>(file).listitem.ToList();
        }

        public List<productsListitem> PrzetworzStanyXML(string file)
        {
            return ConversionHelper.XMLToObject<products>(file).listitem.ToList();
        }
    }
}
