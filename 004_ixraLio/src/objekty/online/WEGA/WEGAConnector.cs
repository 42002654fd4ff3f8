/*
 * Deserializes the given XML file into DuzyXML.offers and returns the entries under group.o as a
 * new list.
 */
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.WEGA
{
    class WEGAConnector
    {
        public List<DuzyXML.offersGroupO> PrzetworzDuzyXML(string file)
        {

            var items = Helpers.ConversionHelper.XMLToObject<DuzyXML.offers>(file);

            return items.group.o.ToList();
        }


    }
}
