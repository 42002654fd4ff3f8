/*
 * Reads two local XML files with XmlSerializer, a product catalog rooted at ProductsXML.catalog
 * and a stock list rooted at StocksXML.store, and returns only the product array of each as a
 * list. Both methods take a file path rather than XML text and share no state.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Elnino
{
    internal class ElninoConnector
    {

        /// <summary>
        /// The path is opened with FileMode.Open, so a missing file throws to the caller; ToList
        /// copies the products before the using block closes the stream, so the list stays valid
        /// after return.
        /// </summary>
        public List<ProductsXML.catalogProduct>
            SerializeProductsXML(string _file)
        {
            // deklaracja serializera
            var serializer = new XmlSerializer(typeof(ProductsXML.catalog));

            // wczytenie i przekeserializowanie pliku XML do pliku
            using (var fs = new System.IO.FileStream(@_file, System.IO.FileMode.Open))
            { return ((ProductsXML.catalog)serializer.Deserialize(fs)).product.ToList(); }
        }

        /// <summary>
        /// Same steps as SerializeProductsXML, applied to the stock root type store.
        /// </summary>
        public List<StocksXML.storeProduct>
            SerializeStcksXML(string _file)
        {
            // deklaracja serializera
            var serializer = new XmlSerializer(typeof(StocksXML.store));

            // wczytenie i przekeserializowanie pliku XML do pliku
            using (var fs = new System.IO.FileStream(@_file, System.IO.FileMode.Open))
            { return ((StocksXML.store)serializer.Deserialize(fs)).product.ToList(); }
        }

    }
}
