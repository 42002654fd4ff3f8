/*
 * Deserializes a KenayAg large feed file through the shared XML helper and flattens its single
 * group of offers into a list.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.KenayAg.DuzyXML;
using ixraLio.TranformtionHelper;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.KenayAg
{
    class KenayAgConnector
    {
        public List<ixraLio.objekty.online.KenayAg.DuzyXML.offersGroupO> PrzetworzProduktyDuzyXML(string file)
        {
            return ConversionHelper.XMLToObject<ixraLio.objekty.online.KenayAg.DuzyXML.offers>(file).group.o.ToList();
        }
    }
}
