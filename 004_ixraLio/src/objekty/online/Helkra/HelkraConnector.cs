/*
 * Turns an already downloaded Helkra feed file into a list of products, with one method for each
 * of the three layouts: DuzyXML, H2 and MalyXMLH2. Each method opens the path it is given,
 * deserializes that layout's xml root and copies its product array into a List.
 */
using ixraLio.objekty.online.Helkra.DuzyXML;
using ixraLio.objekty.online.Helkra.H2;
using ixraLio.objekty.online.Helkra.MalyXMLH2;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Helkra
{
    class HelkraConnector
    {
        public List<DuzyXML.xmlProduct> PrzetworzProduktyDuzy(string _file)
        {
            XmlSerializer xmlser = new XmlSerializer(typeof(DuzyXML.xml));
            // The using block closes the stream before the list is returned, and also when
            // Deserialize throws. A missing file raises FileNotFoundException and malformed XML
            // raises InvalidOperationException, and both reach the caller.
            using (FileStream fs = new FileStream(_file, FileMode.Open))
            {
                return (((DuzyXML.xml)xmlser.Deserialize(fs)).product).ToList();
            }
        }

        public List<H2.xmlProduct> PrzetworzKategorieXML(string _file)
        {
            XmlSerializer xmlser = new XmlSerializer(typeof(H2.xml));
            using (FileStream fs = new FileStream(_file, FileMode.Open))
            {
                return (((H2.xml)xmlser.Deserialize(fs)).product).ToList();
            }
        }

        public List<MalyXMLH2.xmlProduct> PrzetworzMalyXMLH2(string _file)
        {
            XmlSerializer xmlser = new XmlSerializer(typeof(MalyXMLH2.xml));
            using (FileStream fs = new FileStream(_file, FileMode.Open))
            {
                return (((MalyXMLH2.xml)xmlser.Deserialize(fs)).product).ToList();
            }
        }
    }
}
