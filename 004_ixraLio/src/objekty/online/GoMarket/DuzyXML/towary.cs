namespace ixraLio.objekty.online.GoMarket.DuzyXML
{
    /// <summary>
    /// Root element of the feed: its towar elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class towary
    {
        [System.Xml.Serialization.XmlElement("towar")]
        public towaryTowar[] towar { get; set; }
    }
}
