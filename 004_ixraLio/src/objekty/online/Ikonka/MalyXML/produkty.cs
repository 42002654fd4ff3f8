namespace ixraLio.objekty.online.Ikonka.MalyXML
{
    /// <summary>
    /// Root element of the feed: its produkt elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class produkty
    {
        [System.Xml.Serialization.XmlElement("produkt")]
        public produktyProdukt[] produkt { get; set; }
    }
}
