/*
 * Deserializes a saved XML offer file into an Oferty object and returns its Oferta list. The file
 * stream is disposed as soon as that list has been read.
 */
using System.Collections.Generic;

namespace ixraLio.objekty.online.Figl {
    using ixraLio.objekty.online.Figl.DuzyXML;
    using System.IO;
    using System.Xml.Serialization;

    class FiglConnector {
        public List<OfertyOferta> PrzetworzDuzyXML(string _file) {
            XmlSerializer ser = new XmlSerializer(typeof(Oferty));
            using (FileStream stream = new FileStream(_file, FileMode.Open)) {
                var oferty = (Oferty)ser.Deserialize(stream);

                return oferty.Oferta;
            }
        }
    }
}
