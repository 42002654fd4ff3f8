/*
 * Opens the given path as a file stream and deserializes it with XmlSerializer as a
 * DuzyXML.Artikelstamm root. It returns that root's Artikel entries copied into a new list, and
 * the stream is disposed whether the method returns or throws.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Meinl;

internal class MeinlConnector
{
    public List<DuzyXML.ArtikelstammArtikel> PrzetworzDuzyXML(string _file)
    {
        XmlSerializer serializer = new XmlSerializer(typeof(DuzyXML.Artikelstamm));
        using (System.IO.FileStream fileStream = new System.IO.FileStream(_file, System.IO.FileMode.Open))
        {
            return ((DuzyXML.Artikelstamm)serializer.Deserialize(fileStream)).Artikel.ToList();
        }
    }
}
