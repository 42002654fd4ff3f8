namespace ixraLio.objekty.online.OlekMotocykle.DuzyXML
{
    /// <summary>
    /// Root element of the feed: its product elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class xml
    {
        [System.Xml.Serialization.XmlElement("product")]
        public xmlProduct[] product { get; set; }
    }
}
