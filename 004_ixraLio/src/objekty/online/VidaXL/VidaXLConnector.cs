/*
 * Deserializes a whole XML file into the products type with XmlSerializer and returns its product
 * entries as a new list. A missing file or malformed XML raises an exception to the caller.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using ixraLio.Helpers;
using ixraLio.objekty.online.VidaXL.DuzyXML;

namespace ixraLio.objekty.online.VidaXL
{
    internal class VidaXLConnector
    {
        public List<productsProduct> PrzetworzProduktyDuzy(string _file)
        {
            XmlSerializer deserializer = new XmlSerializer(typeof(products));
            using (System.IO.FileStream fileStream = new System.IO.FileStream(_file, System.IO.FileMode.Open))
            {
                products xml1 = (products)deserializer.Deserialize(fileStream);
                return xml1.product.ToList();
            }
        }
    }
}
