namespace ixraLio.objekty.online.eHurtowniaSportowa.DuzyXML
{
    /// <summary>
    /// Root element of the feed: its art elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class articles
    {
        [System.Xml.Serialization.XmlElement("art")]
        public articlesArt[] art { get; set; }
    }
}
