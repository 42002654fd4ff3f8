/*
 * Turns downloaded Unimet XML files into lists: each method deserializes one file type through
 * ConversionHelper.XMLToObject and copies its item entries into a new List.
 */
using ixraLio.Helpers;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Unimet
{
  internal class UnimetConnector
  {
    public List<ixraLio.objekty.online.Unimet.DuzyXML.itemsItem> PrzetworzDuzyXML(string file)
    {
      return ConversionHelper
        .XMLToObject<DuzyXML.items>(file)
        .item.ToList();
    }

    public List<ixraLio.objekty.online.Unimet.MalyXML.itemsItem> PrzetworzMalyXML(string file)
    {
      return ConversionHelper
        .XMLToObject<MalyXML.items>(file)
        .item.ToList();
    }
  }
}
