/*
 * Deserializes a Megasmyk large XML file through ConversionHelper into a Produkty root and returns
 * its Produkt entries as a new list.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.Megasmyk.DuzyXML;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Megasmyk
{
    class MegasmykConnector
    {
        public List<ProduktyProdukt> PrzetworzDuzyXML(string file)
        {
            var produkty = ConversionHelper.XMLToObject<Produkty>(file);
            return produkty.Produkt.ToList();
        }
    }
}
