/*
 * Deserializes a root document through the shared helper and returns its products entries as a new
 * list.
 */
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Opus
{
    class OpusConnector
    {

        public List<DuzyXML.rootProduct> PrzetworzDuzyXML(string file)
        {
            return Helpers.ConversionHelper.XMLToObject<DuzyXML.root>(file).products.ToList();
        }
    }
}
