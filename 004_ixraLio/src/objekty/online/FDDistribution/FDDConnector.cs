/*
 * Reads FDDistribution product data: ConversionHelper.XMLToObject turns the given file into a
 * dane, and its produkty become a new list.
 */
using System.Collections.Generic;
using System.Linq;
using ixraLio.Helpers;
using ixraLio.objekty.online.FDDistribution.Products;

namespace ixraLio.objekty.online.FDDistribution
{
    class FDDConnector
    {
        public List<daneProdukt> PrzetworzProdukty(string file)
        {
            return ConversionHelper.XMLToObject<dane>(file).produkty.ToList();
        }
    }
}
