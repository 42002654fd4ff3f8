/*
 * Reads a Dakine product file from disk with XmlSerializer into the produkty root and returns its
 * produkt entries as a list. The file must already exist, since FileMode.Open is used, and the
 * using block closes the stream once deserialization ends.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Dakine
{
    class DakineConnector
    {
        public List<DuzyXML.produktyProdukt> PrzetworzProduktyDuzy(string _file)
        {
            var serializer = new XmlSerializer(typeof(DuzyXML.produkty));

            // creating a FileStream object to read the
            // serialized file
            using (FileStream fs = new FileStream(_file, FileMode.Open))
            {

                return ((DuzyXML.produkty)serializer.Deserialize(fs)).produkt.ToList();
            }
        }
    }
}
