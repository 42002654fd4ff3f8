/*
 * Deserializes the ProfiASN XML through ConversionHelper.XMLToObject into a SalesPrice root and
 * returns its item array as a list of SalesPriceItem.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.ProfiASN.DuzyXML;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.ProfiASN
{
    class ProfiASNConnector
    {
        public List<SalesPriceItem> PrzetworzDuzyXML(string file)
        {
            SalesPrice duzyXML = ConversionHelper.XMLToObject<SalesPrice>(file);
            return duzyXML.item.ToList();
        }
    }
}
