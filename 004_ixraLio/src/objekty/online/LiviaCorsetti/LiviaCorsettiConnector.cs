using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using ixraLio.objekty.online.LiviaCorsetti.DuzyXML;
using ixraLio.Helpers;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.LiviaCorsetti
{
    /// <summary>
    /// Reads a LiviaCorsetti file that was already saved.
    /// </summary>
    class LiviaCorsettiConnector
    {
        /// <summary>
        /// DO IMPORT - pobieranie i przetwarzanie produktów
        /// </summary>
        /// <param name="_file">Ścieżka do pliku XML</param>
        public List<produktyProdukt> PrzetworzProduktyDuzy(string _file)
        {
            XmlSerializer ser = new XmlSerializer(typeof(produkty));
            // Opened only for reading, yet with the default sharing mode. The stream is closed
            // before returning, even on a deserialization error.
            using (FileStream fs = new FileStream(_file, FileMode.Open)){
                // An empty root leaves produkt null, so an empty list is returned.
                var produkt = ((produkty)ser.Deserialize(fs)).produkt;
                return produkt == null ? new List<produktyProdukt>() : produkt.ToList();
            }
        }
    }
}
