/*
 * Turns downloaded XML feeds into in-memory lists. The full product feed becomes one flat list of
 * products. The offers feed is deserialized first and then passed to ChunkBy with the caller's
 * chunk value, which returns a list of sub-lists.
 */
using System.Collections.Generic;
using System.Linq;
using ixraLio.Helpers;
using ixraLio.objekty.online.Aren.DuzyXML2;

namespace ixraLio.objekty.online.Aren
{
    class ArenConnector
    {
        public List<productsProduct> PrzetworzProduktyDuzy(string _file)
        {
            products o = ConversionHelper.XMLToObject<products>(_file);
            // ToList copies the deserialized array into a new list. If the product array is null,
            // ToList throws ArgumentNullException.
            return o.product.ToList();
        }

        public List<List<ixraLio.objekty.online.Aren.MalyXML.offersOffer>> PrzetworzProduktyMaly(string _file, int chunk)
        {
            // Kolejność operacji
            // Deserializacja a następnie podział na listy znajdujące się w liście
            var listy = ConversionHelper.XMLToObject<ixraLio.objekty.online.Aren.MalyXML.offers>(_file)
                .offer.ChunkBy(chunk);
            return listy;
        }
    }
}
