/*
 * Deserializes supplier XML files into flat lists of typed records: each method passes a file path
 * to ConversionHelper.XMLToObject with a root type from one of the Arkus XML namespaces and turns
 * that root's array member into a List. The class holds no state, so the methods are independent
 * and can run in any order.
 */
using Chilkat;
using ixraLio.Helpers;
using ixraLio.objekty.online.Arkus.AtrybutyXML;
using ixraLio.objekty.online.Arkus.CenyXML;
using ixraLio.objekty.online.Arkus.DuzyXML;
using ixraLio.objekty.online.Arkus.ObrazyXML;
using ixraLio.objekty.online.Arkus.ProduktyXML;
using System.Collections.Generic;
using System.Linq;
using Warehouse = ixraLio.objekty.online.Arkus.AtrybutyXML.Warehouse;
using WarehousePosition = ixraLio.objekty.online.Arkus.AtrybutyXML.WarehousePosition;

namespace ixraLio.objekty.online.Arkus
{
    class ArkusConnector
    {
        public List<ArrayOfWarehousePositionPositionItemWarehousePositionPositionItem> PrzetworzDuzyXML(string file)
        {
            var wynik = ConversionHelper.XMLToObject<ArrayOfWarehousePositionPositionItem>(file);
            return wynik.WarehousePositionPositionItem.ToList(); ;
        }

        public List<ObrazyXML.WarehousePosition> PrzetworzObrazyXML(string file)
        {
            ObrazyXML.Warehouse wynik = ConversionHelper.XMLToObject<ObrazyXML.Warehouse>(file);
            return wynik.Positions.ToList();
        }

        public List<AtrybutyXML.WarehousePosition> PrzetworzAtrybutyXML(string file)
        {
            AtrybutyXML.Warehouse wynik = ConversionHelper.XMLToObject<AtrybutyXML.Warehouse>(file);
            return wynik.Positions.ToList();
        }

        public List<CenyPozycja> PrzetworzMalyXML(string file)
        {
            var wynik = ConversionHelper.XMLToObject<CenyXML.Ceny>(file);
            // Of these methods only this one tolerates a root without the Ceny-Pozycja array,
            // returning an empty list rather than failing in ToList.
            return wynik.CenyPozycja?.ToList() ?? new List<CenyPozycja>();
        }
    }
}
