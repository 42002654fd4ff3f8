namespace ixraLio.objekty.online.NatCom.MalyXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class xml
    {
        [System.Xml.Serialization.XmlElement("produkt")]
        public System.Collections.Generic.List<xmlProdukt> produkt { get; set; }
    }
}
