/*
 * Deserializes a downloaded product XML file into its produkty root and returns the produkt
 * entries as a list.
 */
using ixraLio.objekty.online.Aptel.DuzyXML;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Aptel
{
    class AptelConnector
    {

        public List<ixraLio.objekty.online.Aptel.DuzyXML.produktyProdukt> PrzetworzProduktyDuzy(string _file)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ixraLio.objekty.online.Aptel.DuzyXML.produkty));
            // FileMode.Open throws if the file is missing, and the using block closes the stream
            // after deserializing.
            using (FileStream fs = new FileStream(_file, FileMode.Open))
                return ((ixraLio.objekty.online.Aptel.DuzyXML.produkty)serializer.Deserialize(fs)).produkt.ToList();
        }
    }
}
