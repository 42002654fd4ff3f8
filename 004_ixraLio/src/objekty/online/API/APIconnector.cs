/*
 * Reads a saved price-list XML file with XmlSerializer and returns its item entries as a list,
 * closing the file stream afterwards.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using ixraLio.objekty.online.API.DuzyXML;

namespace ixraLio.objekty.online.API
{
    class APIConnector
    {
       public List<pricelistItem> PrzetworzDuzyXML(string file)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(pricelist));
            using (FileStream fs = new FileStream(file, FileMode.Open))
                return ((pricelist)serializer.Deserialize(fs)).item.ToList();
        }
    }
}
