/*
 * Deserializes a local XML file whose root element maps to DuzyXML.produkty and returns its
 * produkt entries as a list; a missing file or malformed XML throws instead of returning an empty
 * list.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.DRO
{
    class DROConnector
    {
        public List<DuzyXML.produktyProdukt> PrzetworzProduktyDuzy(string _file)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DuzyXML.produkty));

            using (FileStream fileStream = new FileStream(_file, FileMode.Open))
            {
                return
                    ((DuzyXML.produkty)serializer.Deserialize(fileStream)).produkt.ToList();
            }
        }
    }
}
