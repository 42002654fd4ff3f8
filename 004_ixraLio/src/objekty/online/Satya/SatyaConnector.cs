/*
 * Reads a saved product feed file into the offer classes with XmlSerializer and returns its
 * product entries as a list. The file must already exist, and a malformed document or a wrong root
 * element makes Deserialize throw.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using ixraLio.Helpers;
using ixraLio.objekty.online.Satya.DuzyXML;

namespace ixraLio.objekty.online.Satya
{
    class SatyaConnector
    {
        public List<offerProduct> PrzetworzProduktyDuzyXML(string _file)
        {
            var serializer = new XmlSerializer(typeof(offer));
            using (System.IO.FileStream fs = new System.IO.FileStream(_file, System.IO.FileMode.Open))
                return ((offer)serializer.Deserialize(fs)).product.ToList();
        }
    }
}
