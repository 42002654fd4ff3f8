/*
 * Opens a feed file and deserializes it with XmlSerializer into a products root, returning its
 * product entries as a list of productsProduct. The file stream closes when the method returns.
 */
namespace ixraLio.objekty.online.Orink
{
    using ixraLio.objekty.online.Orink.DuzyXML;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;

    internal class OrinkConnector
    {
        public List<productsProduct> PrzetworzProduktyDuzy(string _file)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(products));
            using (FileStream stream = new FileStream(_file, FileMode.Open))
            {
                var result = (products)serializer.Deserialize(stream);
                return result.product.ToList();
            }
        }

    }
}
