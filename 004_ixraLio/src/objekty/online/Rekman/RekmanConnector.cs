/*
 * Deserializes a saved Rekman price-list XML file with XmlSerializer into a CENNIK and returns its
 * ARTYKUL entries as a list.
 */
using ixraLio.objekty.online.Rekman.ProductsXML;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Rekman {
    class RekmanConnector {
        public List<CENNIKARTYKUL> SerializeProductsXML(string _file) {
            XmlSerializer _serializer = new XmlSerializer(typeof(CENNIK));
            // FileMode.Open throws if the file does not exist.
            using(FileStream _fs = new FileStream(_file, FileMode.Open)) {
                CENNIK _products = (CENNIK) _serializer.Deserialize(_fs);
                return _products.ARTYKUL.ToList();
            }
        }
    }
}
