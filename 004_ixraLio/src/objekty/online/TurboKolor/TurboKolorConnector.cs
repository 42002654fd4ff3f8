/*
 * Deserializes an offers XML file through ConversionHelper.XMLToObject and returns its <o> entries
 * as a list of offersO.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.TurboKolor.Products;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.TurboKolor
{
    class TurboKolorConnector
    {
        public List<offersO> ProductsSerialization(string file)
        {
            offers products = ConversionHelper.XMLToObject<offers>(file);
            return products.o.ToList();
        }
    }
}
