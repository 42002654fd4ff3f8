/*
 * Hands the offer XML to ConversionHelper.XMLToObject to build a products object graph.
 */
using static ixraLio.objekty.online.Qoltec.DuzyXML.products;

namespace ixraLio.objekty.online.Qoltec
{
    class QoltecConnector
    {
        public DuzyXML.products PrzetworzDuzyXML(string file)
        {
            return Helpers.ConversionHelper.XMLToObject<DuzyXML.products>(file);
        }
    }
}
