namespace ixraLio.objekty.online.LAMAplus.DuzyXML
{
    /// <summary>
    /// Root element of the feed: its ZBOZI elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class KATALOG
    {
        [System.Xml.Serialization.XmlElement("ZBOZI")]
        public KATALOGZBOZI[] ZBOZI { get; set; }
    }
}
