namespace ixraLio.objekty.online.Meinl.DuzyXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class Artikelstamm
    {
        [System.Xml.Serialization.XmlElement("Artikel")]
        public ArtikelstammArtikel[] Artikel { get; set; }
    }
}
