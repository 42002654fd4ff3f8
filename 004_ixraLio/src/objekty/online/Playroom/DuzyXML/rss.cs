namespace ixraLio.objekty.online.Playroom.DuzyXML
{
    /// <summary>
    /// Root element of the feed: its offer elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class rss
    {
        [System.Xml.Serialization.XmlElement("offer")]
        public rssOffer[] offers { get; set; }
    }
}
