/*
 * Deserializes a saved butyJanaNowy XML file into the generated collection type with XmlSerializer
 * and returns its product elements as a list, without checking the content first.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace ixraLio.objekty.online.butyJanaNowy
{
    class butyJanaNowyConnector
    {
        public List<DuzyXML.collectionProduct> PrzetworzProduktyDuzyXML(string _file)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DuzyXML.collection));
            // The file must exist, and the using block closes it even on failure.
            using (FileStream fileStream = new FileStream(_file, FileMode.Open))
            {
                DuzyXML.collection collectionModel = (DuzyXML.collection)serializer.Deserialize(fileStream);
                return collectionModel.product.ToList();
            }
        }
    }
}
