namespace ixraLio.objekty.online.DelSport.DuzyXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class list
    {
        [System.Xml.Serialization.XmlElement("product")]
        public listProduct[] product { get; set; }
    }
}
