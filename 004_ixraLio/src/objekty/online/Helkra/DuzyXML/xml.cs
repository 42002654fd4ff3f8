namespace ixraLio.objekty.online.Helkra.DuzyXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class xml
    {
        [System.Xml.Serialization.XmlElement("product")]
        public xmlProduct[] product { get; set; }
    }
}
