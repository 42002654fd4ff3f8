/*
 * Loads the PartnerTelecom full XML through ConversionHelper.XMLToObject into a produkty root and
 * returns its produkt entries as a new list.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.PartnerTelecom.DuzyXML;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.PartnerTelecom
{
    class PartnerTelecomConnector
    {
        public List<produktyProdukt> PrzetworzDuzyXML(string file)
        {
            var duzyXML = ConversionHelper.XMLToObject<produkty>(file);

            return duzyXML.produkt.ToList();
        }
    }
}
