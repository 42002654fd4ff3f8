namespace ixraLio.objekty.online.Foto7.DuzyXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class data
    {
        [System.Xml.Serialization.XmlElement("product")]
        public dataProduct[] product { get; set; }
    }
}
