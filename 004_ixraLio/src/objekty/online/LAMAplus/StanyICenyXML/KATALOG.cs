namespace ixraLio.objekty.online.LAMAplus.StanyICenyXML
{
    /// <summary>
    /// Root element of the feed: its ZBOZI_S elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class KATALOG
    {
        [System.Xml.Serialization.XmlElement("ZBOZI_S")]
        public KATALOGZBOZI_S[] ZBOZI_S { get; set; }
    }
}
