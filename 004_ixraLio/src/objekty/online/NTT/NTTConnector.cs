/*
 * Reads a feed file with XmlSerializer into a products root object and returns its produkt entries
 * as a new list. The file stream is disposed before the method returns.
 */
namespace ixraLio.objekty.online.NTT
{

    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;
    using ixraLio.objekty.online.NTT.Descriptions;

    internal class NTTConnector
    {
        public List<productsProdukt> PrzetworzProdukty(string _file)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(products));
            using (FileStream stream = new FileStream(_file, FileMode.Open))
            {
                var result = (products)serializer.Deserialize(stream);
                return result.produkt.ToList();

            }
        }
    }

}
