/*
 * Reads the SoundStation feed file through ConversionHelper.XMLToObject into the offers root and
 * returns its o entries as a list.
 */
using ixraLio.Helpers;
using System.Collections.Generic;
using System.Xml.Serialization;
using ixraLio.objekty.online.SoundStation.DuzyXML;
using System.Linq;
using ixraLio.TranformtionHelper;

namespace ixraLio.objekty.online.SoundStation
{
    class SoundStationConnector
    {
        public List<offersO> PrzetworzDuzyXML(string file) 
        {
            return ConversionHelper.XMLToObject<offers>(file).o.ToList();
        }
    }
}
