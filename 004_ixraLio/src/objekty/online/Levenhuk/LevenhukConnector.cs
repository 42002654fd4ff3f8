/*
 * Turns a saved catalog file into a yml_catalog object by passing its path to
 * ConversionHelper.XMLToObject.
 */
using ixraLio.Helpers;
using DuzyXML = ixraLio.objekty.online.Levenhuk.DuzyXML;

namespace ixraLio.objekty.online.Levenhuk
{
    class LevenhukConnector
    {
        public DuzyXML.yml_catalog PrzetworzDuzyXML(string file)
        {
            return ConversionHelper.XMLToObject<DuzyXML.yml_catalog>(file);
        }
    }
}
