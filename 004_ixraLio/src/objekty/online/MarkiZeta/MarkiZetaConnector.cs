/*
 * Deserializes an XML offers file into the offers root type and returns its o entries as a new
 * list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;

namespace ixraLio.objekty.online.MarkiZeta
{
    class MarkiZetaConnector
    {

        public List<ProductsXML.offersO> SerializeProductsXML(string _file)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ProductsXML.offers));

            // FileMode.Open throws when the file does not exist, and the using block closes the
            // stream once the list is built.
            using (FileStream reader = new FileStream(_file, FileMode.Open))
            {
                // Próba konwersji pliku XML
                ProductsXML.offers przetworzony = (ProductsXML.offers)serializer.Deserialize(reader);
                // Zwracanie listy produktów z przetworzonego pliku
                return przetworzony.o.ToList();
            }
        }
    }
}
