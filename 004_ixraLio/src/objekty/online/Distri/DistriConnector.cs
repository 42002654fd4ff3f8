/*
 * Deserializes a product offer XML file through ConversionHelper and returns its produkt list as
 * the same list object.
 */
using System.Collections.Generic;
using ixraLio.Helpers;
using ixraLio.objekty.online.Distri.DuzyXML;

namespace ixraLio.objekty.online.Distri
{
    internal class DistriConnector
    {
        public List<ofertaProdukt> PrzetworzDuzyXML(string file)
        {
            var xml = ConversionHelper.XMLToObject<oferta>(file);
            return xml.produkt;
        }
    }
}
