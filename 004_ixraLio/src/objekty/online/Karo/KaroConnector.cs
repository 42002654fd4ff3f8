/*
 * Deserializes a saved Karo offers XML file and returns the o entries of its group as a list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using ixraLio.objekty.online.Karo.DuzyXML;
using ixraLio.Helpers;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Karo
{
    class KaroConnector
    {
        /// <summary>
        /// DO IMPORT - pobieranie i przetwarzanie produktów
        /// </summary>
        /// <param name="_file">Ścieżka do pliku XML</param>
        public List<offersGroupO> PrzetworzProduktyDuzy(string _file)
        {
            XmlSerializer ser = new XmlSerializer(typeof(offers));
            // Unlike AbStoreConnector, no check on the group name is made; the using block closes
            // the stream once the list has been built.
            using (FileStream fs = new FileStream(_file, FileMode.Open)){
                return ((offers)ser.Deserialize(fs)).group.o.ToList();
            }
        }
    }
}
