namespace ixraLio.objekty.online.platon.DuzyXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class CATALOG
    {
        [System.Xml.Serialization.XmlElement("rc")]
        public CATALOGRC rc { get; set; }
    }
}
