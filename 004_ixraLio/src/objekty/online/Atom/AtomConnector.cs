/*
 * Reads the product feed through ConversionHelper.XMLToObject into feed and returns a new list
 * built from its entry array.
 */
using System.Collections.Generic;
using System.Linq;
using ixraLio.Helpers;
using ixraLio.objekty.online.Atom.DuzyXML;

namespace ixraLio.objekty.online.Atom
{
    class AtomConnector
    {
        public List<feedEntry> PrzetworzProduktyDuzy(string _file)
        {
            feed o = ConversionHelper.XMLToObject<feed>(_file);
            return o.entry.ToList();
        }
    }
}
