/*
 * Deserializes a whole Habio feed file and returns its entries as a list. The file must already
 * exist, and the stream is closed only after the list is built.
 */
using ixraLio.objekty.online.Habio.DuzyXML;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Habio
{
    class HabioConnector
    {
        public List<feedEntry> PrzetworzProduktyDuzyXML(string _file)
        {
            var serializer = new XmlSerializer(typeof(feed));
            using (var stream = new FileStream(_file, FileMode.Open))
            {
                var xml = (feed)serializer.Deserialize(stream);
                return xml.entry.ToList();
            }
        }
    }
}
