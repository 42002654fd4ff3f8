/*
 * Loads a saved Vena offers file from disk with XmlSerializer and returns its offers as a new
 * list.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Vena
{
    internal class VenaConnector
    {
        public List<DuzyXML.loadOffersOffer> PrzetworzProduktyDuzyXML(string _file)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DuzyXML.loadOffers));
            // The using block closes the file even when Deserialize throws. A missing file throws
            // here, before any parsing.
            using (System.IO.FileStream file = new System.IO.FileStream(_file, System.IO.FileMode.Open))
            {
                var czytaj = (DuzyXML.loadOffers)serializer.Deserialize(file);
                return czytaj.offers.ToList();
            }
        }
    }
}
