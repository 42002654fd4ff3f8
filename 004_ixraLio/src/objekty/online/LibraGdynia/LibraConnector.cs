/*
 * Reads an offer file through ConversionHelper.XMLToObject and returns the produkt entries of the
 * resulting oferta as a List.
 */
using System.Collections.Generic;
using System.Linq;
using ixraLio.Helpers;
using DuzyXML = ixraLio.objekty.online.LibraGdynia.DuzyXML;

namespace ixraLio.objekty.online.LibraGdynia
{
    class LibraConnector
    {
        public List<DuzyXML.ofertaProdukt> PrzetworzDuzyXML(string file)
        {
            DuzyXML.oferta oferta = ConversionHelper.XMLToObject<DuzyXML.oferta>(file);
            return oferta.produkt.ToList();
        }
    }
}
