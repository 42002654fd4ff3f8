/*
 * Deserializes the full price XML file from disk into CONTENT using XmlSerializer and returns a
 * copy of its PRICES list. The file must already exist for FileMode.Open. The stream closes when
 * the using block ends, after ToList has built the returned list.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using ixraLio.objekty.online.Asbis.DuzyXML;

namespace ixraLio.objekty.online.Asbis
{
    class AsbisConnector
    {
        public List<CONTENTPRICE> PrzetworzDuzyXML(string file)
        {
            XmlSerializer deserializer = new XmlSerializer(typeof(ixraLio.objekty.online.Asbis.DuzyXML.CONTENT));
            using (FileStream fs = new FileStream(file, FileMode.Open))
            {
                ixraLio.objekty.online.Asbis.DuzyXML.CONTENT items = (ixraLio.objekty.online.Asbis.DuzyXML.CONTENT)deserializer.Deserialize(fs);
                return items.PRICES.ToList();
            }
        }
    }
}
