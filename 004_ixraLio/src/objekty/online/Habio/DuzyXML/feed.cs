namespace ixraLio.objekty.online.Habio.DuzyXML
{
    /// <summary>
    /// Root element of the feed: its entry elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class feed
    {
        [System.Xml.Serialization.XmlElement("entry")]
        public feedEntry[] entry { get; set; }
    }
}
