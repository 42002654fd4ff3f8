namespace ixraLio.objekty.online.Expen.DuzyXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class offer
    {
        [System.Xml.Serialization.XmlElement("products")]
        public offerProducts products { get; set; }
    }
}
