/*
 * Deserializes a Redbird XML file into a Documentarticle through ConversionHelper.XMLToObject and
 * returns its Article-Item entries as a list.
 */
using ixraLio.objekty.online.Redbird.Products;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Redbird
{
    class RedbirdConnector
    {
        public List<DocumentarticleArticleItem> PrzetworzDuzyXML (string file)
        {
            Documentarticle _data = ixraLio.Helpers.ConversionHelper.XMLToObject<Documentarticle>(file);
            return _data.Articles.ToList();
        }
    }
}
