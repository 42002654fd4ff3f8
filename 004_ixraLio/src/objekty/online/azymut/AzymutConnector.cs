/*
 * Deserializes an XML file through ConversionHelper into the stuff root type and returns the whole
 * object.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.azymut.DuzyXML;

namespace ixraLio.objekty.online.azymut
{
    internal class AzymutConnector
    {
        //stuff
        public stuff PrzetworzDuzyXML(string file)
        {
            stuff retval = ConversionHelper.XMLToObject<stuff>(file);
            return retval;
        }
    }
}
