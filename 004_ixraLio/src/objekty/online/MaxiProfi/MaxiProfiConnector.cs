/*
 * Deserializes a downloaded product XML file through ConversionHelper into the Towary root and
 * returns its Towar entries as a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ixraLio.Helpers;
using ixraLio.objekty.online.MaxiProfi;
using ixraLio.objekty.online.MaxiProfi.DuzyXML;
namespace ixraLio.objekty.online.MaxiProfi
{
    class MaxiProfiConnector
    {
        public List<TowaryTowar> PrzetworzDuzyXML(String file)
        {
            return ConversionHelper.XMLToObject<Towary>(file).Towar.ToList();
        }
    }
}
