/*
 * Turns a Bikeman stock XML string into a list of its row records, reading the row entries of the
 * STANY_RAZEM root through ConversionHelper.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.Bikeman.MalyXML;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Bikeman
{
    class BikemanConnector
    {
        public List<STANY_RAZEMRow> PrzetworzMalyXML(string file)
        {
            return ConversionHelper.XMLStringToObject<STANY_RAZEM>(file).row.ToList();           
        }

    }
}
