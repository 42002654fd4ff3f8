/*
 * Reads a products XML file from disk in a single pass and returns its product elements as one
 * list. A missing file or XML that does not match throws to the caller.
 */
namespace ixraLio.objekty.online.Bimago
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;
    using ixraLio.objekty;

    class BimagoConnector
    {
        public List<DuzyXML.productsProduct> PrzetworzProduktyDuzy(string _file)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DuzyXML.products));
            using (FileStream fileStream = new FileStream(_file, FileMode.Open))
            {
                DuzyXML.products result = (DuzyXML.products)serializer.Deserialize(fileStream);
                return result.product.ToList();
            }
        }
    }
}
