namespace ixraLio.objekty.online.Multistore.DuzyXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class Document
    {
        [System.Xml.Serialization.XmlElement("Produkt")]
        public DocumentProdukt[] Produkt { get; set; }
    }
}
