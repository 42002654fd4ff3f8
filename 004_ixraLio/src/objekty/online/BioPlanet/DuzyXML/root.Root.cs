namespace ixraLio.objekty.online.BioPlanet.DuzyXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class root
    {
        [System.Xml.Serialization.XmlElement("produkty")]
        public rootProdukty[] produkty { get; set; }
    }
}
