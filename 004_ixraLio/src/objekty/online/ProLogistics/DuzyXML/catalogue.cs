namespace ixraLio.objekty.online.ProLogistics.DuzyXML
{
    /// <summary>
    /// Root element of the feed: its product elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class catalogue
    {
        [System.Xml.Serialization.XmlElement("product")]
        public catalogueProduct[] product { get; set; }
    }
}
