/*
 * Deserializes the offers file through ConversionHelper.XMLToObject and returns its o items as a
 * list.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.ProMedia.DuzyXML;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.ProMedia
{
    class ProMediaConnector
    {
        public List<offersO> PrzetworzDuzyXML(string file)
        {
            var offers = ConversionHelper.XMLToObject<offers>(file);
            return offers.o.ToList();
        }
    }
}
