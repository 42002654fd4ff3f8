/*
 * Deserializes a file into DuzyXML.Items or MalyXML.Items through ConversionHelper.XMLToObject and
 * returns its Item entries as a list.
 */
using System.Collections.Generic;
using System.Linq;
using ixraLio.Helpers;

namespace ixraLio.objekty.online.Halmar
{
    internal class HalmarConnector
    {
        public List<DuzyXML.ItemsItem> PrzetworzDuzyXML(string file)
        {
            return ConversionHelper.XMLToObject<DuzyXML.Items>(file).Item.ToList();
        }
        public List<MalyXML.ItemsItem> PrzetworzMalyXML(string file)
        {
            return ConversionHelper.XMLToObject<MalyXML.Items>(file).Item.ToList();
        }
    }
}
