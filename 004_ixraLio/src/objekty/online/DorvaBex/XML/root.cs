namespace ixraLio.objekty.online.DorvaBex.XML
{
    /// <summary>
    /// Root element of the feed: its list-item elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class root
    {
        [System.Xml.Serialization.XmlElement("list-item")]
        public rootListitem[] listitem { get; set; }
    }
}
