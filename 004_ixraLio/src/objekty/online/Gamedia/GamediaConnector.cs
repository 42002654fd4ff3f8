/*
 * Deserializes an XML product file into the generated items type and returns its items1 array as a
 * list of itemsItems.
 */
using ixraLio.objekty.online.Gamedia.Products;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Gamedia
{
    class GamediaConnector
    {
        public List<itemsItems> PrzetworzProdukty(string _file)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ixraLio.objekty.online.Gamedia.Products.items));

            // FileMode.Open throws if the file is missing; the stream is closed once the return
            // leaves the using block.
            using (FileStream fs = new FileStream(_file, FileMode.Open))
            {
                return ((ixraLio.objekty.online.Gamedia.Products.items)serializer.Deserialize(fs)).items1.ToList();
            }
        }
    }
}
