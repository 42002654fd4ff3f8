/*
 * Deserializes an Amio XML file into DuzyXML.xml and returns its product entries as a list.
 */
using System.Collections.Generic;
using System.Linq;
using lormeVan;
using ixraLio.TranformtionHelper;

namespace ixraLio.objekty.online.Amio
{
    internal class AmioConnector
    {
        public List<DuzyXML.xmlProduct> PrzetworzDuzyXML(string file)
        {
            // A null product array makes ToList throw ArgumentNullException.
            return (ixraLio.Helpers.ConversionHelper.XMLToObject<DuzyXML.xml>(file).product).ToList();
        }

    }
}
