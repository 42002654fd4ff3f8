/*
 * Reads the large product feed into a PRODUCTS object through ConversionHelper.XMLToObject and
 * returns its PRODUCT list of per-product records.
 */
using ixraLio.Eksport;
using ixraLio.Helpers;
using ixraLio.objekty.online.Downloaders;
using ixraLio.objekty.online.Ecoandmore.DuzyXML;
using System.Collections.Generic;

namespace ixraLio.objekty.online.Ecoandmore
{
    internal class EcoandmoreConnector
    {
        public List<PRODUCTSPRODUCT> PrzetworzDuzyXML(string file)
        {
            return ConversionHelper.XMLToObject<PRODUCTS>(file).PRODUCT;
        }
    }
}
