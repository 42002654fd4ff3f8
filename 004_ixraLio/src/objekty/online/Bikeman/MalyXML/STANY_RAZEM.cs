namespace ixraLio.objekty.online.Bikeman.MalyXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class STANY_RAZEM
    {
        [System.Xml.Serialization.XmlElement("row")]
        public STANY_RAZEMRow[] row { get; set; }
    }
}
