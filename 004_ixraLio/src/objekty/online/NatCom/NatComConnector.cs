/*
 * Turns downloaded NatCom files into objects. The full feed becomes a flat list of full product
 * records, and the small feed becomes a list of lists built by ChunkBy with 200.
 */
using System.Collections.Generic;
using ixraLio.objekty.online.NatCom.DuzyXML;
using ixraLio.Helpers;

namespace ixraLio.objekty.online.NatCom;

internal class NatComConnector
{
    public List<xmlProdukt> PrzetworzDuzyXML(string file)
    {
        return ConversionHelper.XMLToObject<xml>(file).produkt;
    }

    public List<List<MalyXML.xmlProdukt>> PrzetworzMaly(string file, int chunk)
    {
        return ConversionHelper.XMLToObject<MalyXML.xml>(file).produkt.ChunkBy(200);
    }
}
