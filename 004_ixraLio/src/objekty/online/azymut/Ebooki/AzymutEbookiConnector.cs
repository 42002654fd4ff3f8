/*
 * Deserializes an XML file through ConversionHelper into the kartoteki root type and returns only
 * its kartoteka list, not the root object.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.azymut.Ebooki.DuzyXML;
using System.Collections.Generic;

namespace ixraLio.objekty.online.azymut.Ebooki
{
    internal class AzymutEbookiConnector
    {
        //Pliki azymut ebooki
        public List<kartotekiKartoteka> PrzetworzDuzyXML(string file)
        {
            List<kartotekiKartoteka> retval = ConversionHelper.XMLToObject<kartoteki>(file).kartoteka;
            return retval;
        }
    }
}
