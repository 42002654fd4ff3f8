/*
 * Turns a saved feed file into one of two Catalog object trees by passing its path to
 * ConversionHelper.XMLToObject; the small variant's type is fully qualified because both
 * namespaces define Catalog.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.Action.DuzyXML;
using System;

namespace ixraLio.objekty.online.Action
{
    class ActionConnector
    {
        public Catalog PrzetworzDuzyXML(string file)
        {
            return ConversionHelper.XMLToObject<Catalog>(file);
        }
        public ixraLio.objekty.online.Action.MalyXML.Catalog PrzetworzMalyXML(string file)
        {
            return ConversionHelper.XMLToObject<ixraLio.objekty.online.Action.MalyXML.Catalog>(file);
        }
    }
}
