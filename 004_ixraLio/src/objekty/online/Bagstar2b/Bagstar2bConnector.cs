/*
 * Deserializes an XML product feed through ConversionHelper into the list root type and returns
 * only its product entries.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.Bagstar2b.DuzyXML;
using System.Collections.Generic;

namespace ixraLio.objekty.online.Bagstar2b
{
    internal class Bagstar2bConnector
    {
        //Bagstar 2b

        public List<listProduct> PrzetworzProduktyDuzyXML(string _file)
        {
            return ConversionHelper.XMLToObject<list>(_file).product;
        }
    }
}
