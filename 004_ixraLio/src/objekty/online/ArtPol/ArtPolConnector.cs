/*
 * Reads the offers XML through ConversionHelper.XMLToObject and returns the o entries under its
 * single group element as a new list.
 */
using System.Collections.Generic;
using System.Linq;
using ixraLio.Helpers;
using ixraLio.objekty.online.ArtPol.DuzyXML;

namespace ixraLio.objekty.online.ArtPol
{
    class ArtPolConnector
    {
        public List<offersGroupO> PrzetworzProduktyDuzyXML(string file)
        {
            offers o = ConversionHelper.XMLToObject<offers>(file);
            List<offersGroupO> offers = o.group.o.ToList();
            return offers;
        }
    }
}
