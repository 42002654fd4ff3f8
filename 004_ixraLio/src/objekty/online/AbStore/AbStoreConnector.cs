/*
 * Loads a saved offers XML file with XmlSerializer and returns its product entries as a list,
 * accepting only files whose group is named "list" and throwing otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ixraLio.objekty.online.AbStore.DuzyXML;
using ixraLio.Helpers;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.AbStore
{
    class AbStoreConnector
    {
        /// <summary>
        /// DO IMPORT - pobieranie i przetwarzanie produktów
        /// </summary>
        /// <param name="_file">Ścieżka do pliku XML</param>
        public List<offersGroupProduct> PrzetworzProduktyDuzy(string _file)
        {
            XmlSerializer ser = new XmlSerializer(typeof(offers));
            // FileMode.Open throws if the path does not exist; the using block closes the stream
            // whether the method returns or throws.
            using (FileStream fs = new FileStream(_file, FileMode.Open))
            {
                offers of = (offers)ser.Deserialize(fs);
                // Exact, case-sensitive match: "List" or a missing name attribute (null) leads to
                // the exception below.
                if (of.group.name == "list")
                {
                    return of.group.product.ToList();
                }
                else
                {
                    throw new Exception("Typ pliku z abStore nie jest zgodny z typem \"list\".");
                }
            }
        }
    }
}
