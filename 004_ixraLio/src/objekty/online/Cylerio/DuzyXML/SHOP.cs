namespace ixraLio.objekty.online.Cylerio.DuzyXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class SHOP
    {
        [System.Xml.Serialization.XmlElement("SHOPITEM")]
        public SHOPSHOPITEM[] SHOPITEM { get; set; }
    }
}
