/*
 * Deserializes an offers document through the shared helper and returns its o entries as a new
 * list.
 */
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Onninen
{
    class OnninenConnector
    {

        public List<DuzyXML.offersO> PrzetworzDuzyXML(string file)
        {
            return Helpers.ConversionHelper.XMLToObject<DuzyXML.offers>(file).o.ToList();
        }
    }
}
