namespace ixraLio.objekty.online.Aquario.DuzyXML
{
    /// <summary>
    /// Root element of the feed: its produkt elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class aquario
    {
        [System.Xml.Serialization.XmlElement("produkt")]
        public aquarioProdukt[] produkty { get; set; }
    }
}
