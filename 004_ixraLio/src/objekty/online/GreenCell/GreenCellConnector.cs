/*
 * Loads an offers XML file through ConversionHelper.XMLToObject and returns its o entries as a
 * list; ToList throws if the file has no o element.
 */
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.GreenCell
{
    internal class GreenCellConnector
    {
        public List<ProductsXML.offersO> SerializeProductsXML(string file)
        {
            var offers = ixraLio.Helpers.ConversionHelper.XMLToObject<ProductsXML.offers>(file);
            return offers.o.ToList();
        }
    }
}
