/*
 * Turns CSI product XML into lists of product entries through ConversionHelper, with one method
 * for each of the two layouts, DuzyXML and DuzyXMLNowy.
 */
using System.Collections.Generic;
using System.Linq;
using ixraLio.Helpers;

namespace ixraLio.objekty.online.CSI {
    class CSIConnector {
        public List<DuzyXMLNowy.productsProduct> PrzetworzDuzyXMLNowy( string file ) {
            return ConversionHelper.XMLToObject<DuzyXMLNowy.products>( file ).product.ToList();
        }

        public List<DuzyXML.produktyProdukt> PrzetworzDuzyXML( string file ) {
            return ConversionHelper.XMLToObject<DuzyXML.produkty>( file ).produkt.ToList();
        }
    }
}
