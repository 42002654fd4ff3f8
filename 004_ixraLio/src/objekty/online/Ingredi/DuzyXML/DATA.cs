namespace ixraLio.objekty.online.Ingredi.DuzyXML
{
    /// <summary>
    /// Root element of the feed: its POLOZKA elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class DATA
    {
        [System.Xml.Serialization.XmlElement("POLOZKA")]
        public DATAPOLOZKA[] ZBOZI { get; set; }
    }
}
