/*
 * Lists the product records of the data object that ConversionHelper.XMLToObject builds from a
 * Foto7 feed file.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.Foto7.DuzyXML;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Foto7
{
    internal class Foto7Connector
    {
        public List<dataProduct> PrzetworzDuzyXML(string file) => ConversionHelper.XMLToObject<data>(file).product.ToList();
    }
}
