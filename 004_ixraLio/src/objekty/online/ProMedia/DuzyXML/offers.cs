namespace ixraLio.objekty.online.ProMedia.DuzyXML
{
    /// <summary>
    /// Root element of the feed: its o elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class offers
    {
        [System.Xml.Serialization.XmlElement("o")]
        public offersO[] o { get; set; }
    }
}
