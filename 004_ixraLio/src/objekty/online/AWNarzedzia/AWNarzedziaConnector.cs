/*
 * Deserializes the given XML through ConversionHelper.XMLToObject into an ArrayOfProdukt and
 * returns its produkt entries copied into a new list.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.AWNarzedzia.DuzyXML;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.AWNarzedzia
{
    internal class AWNarzedziaConnector
    {
        public List<ArrayOfProduktProdukt> PrzetworzDuzyXML(string file)
        {
            return ConversionHelper.XMLToObject<ArrayOfProdukt>(file).produkt.ToList();
        }
    }
} 
