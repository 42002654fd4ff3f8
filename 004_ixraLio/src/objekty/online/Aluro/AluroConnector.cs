/*
 * Reads a saved product XML file with XmlSerializer into export_products and returns its product
 * array as a List.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.Aluro.ProduktyXML;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Aluro
{
    class AluroConnector
    {
        public List<export_productsProduct> PrzetworzProduktyDuzy(string _file)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(export_products));

            // FileMode.Open requires the file to exist; nothing here catches exceptions, so a
            // missing file or bad XML reaches the caller.
            using (FileStream fileStream = new FileStream(_file, FileMode.Open))
            {
                export_products products = (export_products)serializer.Deserialize(fileStream);

                // ToList runs inside the using block, so the list is complete before the stream is
                // closed.
                return products.product.ToList();
            }
        }
    }
}
