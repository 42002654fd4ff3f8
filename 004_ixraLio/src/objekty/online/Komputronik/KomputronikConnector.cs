/*
 * Deserializes a saved price-list file into products through ConversionHelper.XMLToObject and
 * returns its produkt entries as a list; there is no catch, so failures reach the caller.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.Komputronik.DuzyXML;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Komputronik
{
    class KomputronikConnector
    {
        
        public List<productsProdukt> PrzetworzProduktyDuzyXML(string file)
        {
            DuzyXML.products xml;

            
            xml = ConversionHelper.XMLToObject<DuzyXML.products>(file);

                return xml.produkt.ToList<productsProdukt>();
           
                      
        }
    }
}
