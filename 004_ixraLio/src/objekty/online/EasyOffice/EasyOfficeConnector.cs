/*
 * Deserializes the offers XML named by _file through ConversionHelper.XMLToObject and returns its
 * o entries as a list.
 */
using System.Collections.Generic;
using System.Linq;
using ixraLio.Helpers;
using Newtonsoft.Json;

namespace ixraLio.objekty.online.EasyOffice
{
    internal class EasyOfficeConnector
    {
        public List<DuzyXML.offersO> PrzetworzProduktyDuzy(string _file)
        {
            return ConversionHelper.XMLToObject<DuzyXML.offers>(_file).o.ToList();
        }
    }
}
