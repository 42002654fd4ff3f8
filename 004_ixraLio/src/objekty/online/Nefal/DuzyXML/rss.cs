namespace ixraLio.objekty.online.Nefal.DuzyXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class rss
    {
        [System.Xml.Serialization.XmlElement("channel")]
        public rssChannel channel { get; set; }
    }
}
