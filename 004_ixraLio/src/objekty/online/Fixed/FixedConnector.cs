/*
 * Deserializes a SHOP XML file through ConversionHelper and returns its SHOPITEM elements copied
 * into a new list.
 */
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Fixed {
    using ixraLio.objekty.online.Fixed.DuzyXML;
    using System.Xml.Serialization;

    class FixedConnector {
        public List<SHOPSHOPITEM> PrzetworzDuzyXML(string file) {
            return Helpers.ConversionHelper.XMLToObject<SHOP>(file).SHOPITEM.ToList();
        }
    }
}
