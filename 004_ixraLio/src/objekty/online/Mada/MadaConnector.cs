/*
 * Deserializes a Mada XML file through ConversionHelper.XMLToObject and returns one section of it
 * as a list: flags, producers or products from the Nowy.DANE shape, or attribute groups from the
 * DATA shape. The class keeps no state, and each method deserializes the whole file again.
 */
using System.Collections.Generic;
using System.Linq;
using ixraLio.Helpers;
using ixraLio.objekty.online.Mada.XML;

namespace ixraLio.objekty.online.Mada
{
    class MadaConnector
    {
        public List<ixraLio.objekty.online.Mada.XML.Nowy.DANEFLAGA> SerializeFlags(string file)
        {
            ixraLio.objekty.online.Mada.XML.Nowy.DANE oers = ConversionHelper.XMLToObject<ixraLio.objekty.online.Mada.XML.Nowy.DANE>(file);
            return oers.FLAGI.ToList();
        }
        public List<ixraLio.objekty.online.Mada.XML.Nowy.DANEPRODUCENT> SerializeProducers(string file)
        {
            ixraLio.objekty.online.Mada.XML.Nowy.DANE oers = ConversionHelper.XMLToObject<ixraLio.objekty.online.Mada.XML.Nowy.DANE>(file);
            return oers.PRODUCENCI.ToList();
        }
        public List<DATAGROUP> SerializeAttributes(string file)
        {
            DATA oers = ConversionHelper.XMLToObject<DATA>(file);
            // Unlike the other three methods, this returns the deserialized list itself instead of
            // a copy made by ToList.
            return oers.ATTRIBUTES_GROUPS;
        }
        public List<ixraLio.objekty.online.Mada.XML.Nowy.DANEPRODUKT> SerializeProducts(string file)
        {
            ixraLio.objekty.online.Mada.XML.Nowy.DANE oers = ConversionHelper.XMLToObject<ixraLio.objekty.online.Mada.XML.Nowy.DANE>(file);
            return oers.PRODUKTY.ToList();
        }
    }
}
