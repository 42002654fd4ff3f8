/*
 * Loads the supplier's XML files into lists of feed objects, with one method per feed: categories,
 * brands, products, prices and stock levels. The first three open the given path with FileStream
 * and run XmlSerializer for that feed's root type. The price and stock methods pass the argument
 * to ConversionHelper.XMLStringToObject and copy the root's product collection into a new List.
 * The methods share no state and can be called in any order.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.EasyGifts.ProduktyXML;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.EasyGifts
{
    internal class EasyGiftsConnector
    {
        public List<KategorieXML.xmlCategory> PrzetworzKategorie(string _file)
        {
            var serializer = new XmlSerializer(typeof(KategorieXML.xml));

            // FileMode.Open throws if the path does not exist; the using block closes the file
            // even when deserialization throws.
            using (var sr = new FileStream(_file, FileMode.Open))
            {
                return ((KategorieXML.xml)serializer.Deserialize(sr)).category;
            }
        }

        public List<ProducenciXML.xmlBrand> PrzetworzProducentow(string _file)
        {
            var serializer = new XmlSerializer(typeof(ProducenciXML.xml));

            using (var sr = new FileStream(_file, FileMode.Open))
            {
                return ((ProducenciXML.xml)serializer.Deserialize(sr)).brand;
            }
        }

        public List<xmlProduct> PrzetworzProdukty(string _file)
        {
            var serializer = new XmlSerializer(typeof(xml));

            using (var sr = new FileStream(_file, FileMode.Open))
            {
                return ((xml)serializer.Deserialize(sr)).product;
            }
        }

        public List<CennikXML.xmlProduct> PrzetworzCennik(string _file)
        {
            return ConversionHelper.XMLStringToObject<CennikXML.xml>(_file).product.ToList();
        }

        public List<StanyXML.xmlProduct> PrzetworzStany(string _file)
        {
            return ConversionHelper.XMLStringToObject<StanyXML.xml>(_file).product.ToList();
        }
    }
}
