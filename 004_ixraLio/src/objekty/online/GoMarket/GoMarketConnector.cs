/*
 * Deserializes a downloaded catalogue file from disk into the generated towary object graph.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.GoMarket.DuzyXML;

namespace ixraLio.objekty.online.GoMarket
{
    class GoMarketConnector
    {
        public towary PrzetworzDuzyXML(string file)
        {
            return ConversionHelper.XMLToObject<towary>(file);
        }
    }
}
