/*
 * Parses an XML string into a list of product records for either of two Artimex XML layouts, each
 * through the shared XML deserialiser followed by copying the product collection into a list.
 */
using ixraLio.Helpers;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Artimex
{
    class ArtimexConnector
    {
        #region P U B L I C

        public List<ixraLio.objekty.online.Artimex.DuzyXML.productsProduct> PrzetworzDuzyXML(string file)
        {
            // If the deserialised root holds no product collection, ToList throws instead of
            // returning an empty list.
            return ConversionHelper.XMLStringToObject<ixraLio.objekty.online.Artimex.DuzyXML.products>(file).product.ToList();
        }

        public List<ixraLio.objekty.online.Artimex.MalyXML.productsProduct> PrzetworzMalyXML(string file)
        {
            return ConversionHelper.XMLStringToObject<ixraLio.objekty.online.Artimex.MalyXML.products>(file).product.ToList();
        }

        #endregion

    }
}
