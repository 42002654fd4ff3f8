/*
 * Deserializes a saved GreenPort24 product XML file into the DuzyXML.products classes and returns
 * its product entries as a list.
 */
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.GreenPort24
{
    class GreenPort24Connector
    {
        /// <summary>
        /// Metoda zwraca straktury produktów na podstawie duzego pliku XML
        /// </summary>
        public List<DuzyXML.productsProduct> PrzetworzProduktyDuzyXML(string _file)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(DuzyXML.products));
            using (System.IO.FileStream fs = new System.IO.FileStream(_file, System.IO.FileMode.Open))
            {
                var produkty = (DuzyXML.products)serializer.Deserialize(fs);
                // All scalar fields of productsProduct are strings, so prices, quantities and VAT
                // rates come back unparsed for the caller to convert.
                return produkty.product.ToList();
            }
        }
    }
}
