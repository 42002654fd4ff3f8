namespace ixraLio.objekty.online.Bagstar2b.DuzyXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class list
    {
        [System.Xml.Serialization.XmlElement("product")]
        public System.Collections.Generic.List<listProduct> product { get; set; }
    }
}
