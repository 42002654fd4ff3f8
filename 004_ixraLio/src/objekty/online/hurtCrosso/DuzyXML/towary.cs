namespace ixraLio.objekty.online.hurtCrosso.DuzyXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class towary
    {
        [System.Xml.Serialization.XmlElement("towar")]
        public System.Collections.Generic.List<towaryTowar> towar { get; set; }
    }
}
