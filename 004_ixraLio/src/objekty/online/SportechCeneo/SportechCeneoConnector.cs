/*
 * Reads the Sportech Ceneo feed through ConversionHelper.XMLToObject and returns the o offers of
 * its single group as a list.
 */
using ixraLio.Helpers;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using ixraLio.objekty.online.SportechCeneo.DuzyXML;

namespace ixraLio.objekty.online.SportechCeneo
{
    class SportechCeneoConnector
    {
        public List<offersGroupO> PrzetworzDuzyXML(string file)
        {
            return ConversionHelper.XMLToObject<offers>(file).group.o.ToList();
        }
    }
}
