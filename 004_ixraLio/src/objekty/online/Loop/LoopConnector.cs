/*
 * Reads an offers file through ConversionHelper.XMLToObject and returns the o entries of the
 * result as a List of offersO.
 */
using System.Collections.Generic;
using System.Linq;
using ixraLio.Helpers;
using DuzyXML = ixraLio.objekty.online.Loop.DuzyXML;

namespace ixraLio.objekty.online.Loop;

public class LoopConnector
{
    public List<DuzyXML.offersO> PrzetworzDuzyXML(string file)
    {
        DuzyXML.offers oferta = ConversionHelper.XMLToObject<DuzyXML.offers>(file);
        var productsList = oferta.o.ToList();
        return productsList;
    }
}
