/*
 * Deserializes a saved Telcon feed into its oferta root and returns the artykul entries as a list
 * of ofertaArtykul.
 */
using ixraLio.Helpers;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Telcon
{
    class TelconConnector
    {
        public List<DuzyXML.ofertaArtykul> PrzetworzDuzyXML(string file)
        {
            var ofert = ConversionHelper.XMLToObject<ixraLio.objekty.online.Telcon.DuzyXML.oferta>(file);
            return ofert.artykul.ToList();
        }

    }
}
