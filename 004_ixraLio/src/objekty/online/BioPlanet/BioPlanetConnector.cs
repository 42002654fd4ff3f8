/*
 * Deserializes a BioPlanet product XML into a root object through ConversionHelper.XMLToObject and
 * returns its produkty entries as a list.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.BioPlanet.DuzyXML;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Channels;
using System.Security.Policy;

namespace ixraLio.objekty.online.BioPlanet
{
    class BioPlanetConnector
    {
        public List<rootProdukty> PrzetworzDuzyXML(string file)
        {
            return ConversionHelper.XMLToObject<root>(file).produkty.ToList();
        }
    }
}
