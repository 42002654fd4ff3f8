/*
 * Loads a Multistore XML file through ConversionHelper.XMLToObject as a Document root and returns
 * its Produkt entries as a new list.
 */
using System.Linq;
using System.Collections.Generic;
using ixraLio.objekty.online.Multistore.DuzyXML;
using ixraLio.Helpers;

namespace ixraLio.objekty.online.Multistore;

internal class MultistoreConnector
{
    public List<DocumentProdukt> PrzetworzDuzyXML(string file)
    {
        return ConversionHelper.XMLToObject<Document>(file).Produkt.ToList();
    }
}
