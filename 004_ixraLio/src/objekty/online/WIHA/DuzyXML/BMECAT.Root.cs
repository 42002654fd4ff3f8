namespace ixraLio.objekty.online.WIHA.DuzyXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class BMECAT
    {
        [System.Xml.Serialization.XmlElement("T_NEW_CATALOG")]
        public BMECATT_NEW_CATALOG T_NEW_CATALOG { get; set; }
    }
}
