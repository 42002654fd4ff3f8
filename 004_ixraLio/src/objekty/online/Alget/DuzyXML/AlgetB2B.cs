namespace ixraLio.objekty.online.Alget.DuzyXML
{
    /// <summary>
    /// Root element of the feed: its Product elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class AlgetB2B
    {
        [System.Xml.Serialization.XmlElement("Product")]
        public AlgetB2BProduct[] Product { get; set; }
    }
}
