/*
 * Deserializes the Playroom XML through ConversionHelper.XMLToObject into an rss root and returns
 * its offers as a list of rssOffer.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.Playroom.DuzyXML;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Playroom
{
    class PlayroomConnector
    {
        public List<rssOffer> PrzetworzDuzyXML(string file)
        {
            rss duzyXML = ConversionHelper.XMLToObject<rss>(file);

            return duzyXML.offers.ToList();
        }
    }
}
