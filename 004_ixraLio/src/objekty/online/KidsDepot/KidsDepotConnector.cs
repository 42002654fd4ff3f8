/*
 * Reads a saved KidsDepot offer file with XmlSerializer and returns its offers as a list. The file
 * must exist, and its root must be loadOffers in urn:ExportB2B, which is what FileGET leaves after
 * stripping the envelope.
 */
using ixraLio.objekty.online.KidsDepot.DuzyXML;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.KidsDepot
{
    class KidsDepotConnector
    {
        public List<loadOffersOffer> PrzetworzProduktyDuzyXML(string _file)
        {
            var serializer = new XmlSerializer(typeof(loadOffers));
            using (var stream = new FileStream(_file, FileMode.Open))
            {
                var xml = (loadOffers)serializer.Deserialize(stream);
                return xml.offers.ToList();
            }
        }
    }
}
