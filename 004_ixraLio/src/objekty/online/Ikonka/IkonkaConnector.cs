/*
 * Turns downloaded feed files into product lists: each method deserializes a file through
 * ConversionHelper.XMLToObject into its root type and copies the root's produkt array into a new
 * List.
 */
using System.Collections.Generic;
using System.Linq;

using ixraLio.objekty.online.Ikonka.DuzyXML;

namespace ixraLio.objekty.online.Ikonka
{
    class IkonkaConnector
    {
        public List<produktyProdukt> PrzetworzDuzyXML(string file)
        {
            return Helpers.ConversionHelper.XMLToObject<produkty>(file).produkt.ToList();
        }

        public List<MalyXML.produktyProdukt> PrzetworzMalyXML(string file)
        {
            return Helpers.ConversionHelper.XMLToObject<MalyXML.produkty>(file).produkt.ToList();
        }
    }
}
