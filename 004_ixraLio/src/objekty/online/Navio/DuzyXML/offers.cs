namespace ixraLio.objekty.online.Navio.DuzyXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class offers
    {
        [System.Xml.Serialization.XmlElement("group")]
        public offersGroup group { get; set; }
    }
}
