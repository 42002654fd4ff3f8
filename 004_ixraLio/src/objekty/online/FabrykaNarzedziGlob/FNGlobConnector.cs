/*
 * Deserializes a downloaded FabrykaNarzedziGlob file through ConversionHelper into
 * rootProduct_list, returning the whole root, attributes included.
 */
using ixraLio.objekty.online.FabrykaNarzedziGlob.DuzyXML;
using ixraLio.Helpers;

namespace ixraLio.objekty.online.FabrykaNarzedziGlob
{
    class FNGlobConnector
    {
        public rootProduct_list PrzetworzDuzyXML(string file)
        {
            return ConversionHelper.XMLToObject<rootProduct_list>(file);
        }
    }
}
