/*
 * Deserializes a saved RSS 2.0 product feed file into the DuzyXML.rss classes and returns its
 * channel items as a list.
 */
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.GoogleMerchant
{
    class RSS_2_0Connector
    {
        /// <summary>
        /// Metoda zwraca straktury produktów na podstawie duzego pliku XML
        /// </summary>
        public List<DuzyXML.rssChannelItem> PrzetworzProduktyDuzy(string _file)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(DuzyXML.rss));
            // FileMode.Open throws if the file is missing; the using block closes the stream after
            // the list is built.
            using (System.IO.FileStream fs = new System.IO.FileStream(_file, System.IO.FileMode.Open))
            {
                var produkty = (DuzyXML.rss)serializer.Deserialize(fs);
                return produkty.channel.item.ToList();
            }
        }
    }
}
