/*
 * Deserializes a downloaded file into the xml root type and copies its products array into a new
 * List.
 */
using Chilkat;
using ixraLio.objekty.online.Iks24.DuzyXML;
using System.Collections.Generic;
using System.Linq;
using ixraLio.Helpers;

namespace ixraLio.objekty.online.Iks24
{
    class Iks24Connector
    {
        public List<xmlProduct> PrzetworzProduktyDuzy(string _file)
        {
            return ConversionHelper.XMLToObject<xml>(_file).products.ToList();
        }
    }
}
