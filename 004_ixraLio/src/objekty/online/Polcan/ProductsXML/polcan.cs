namespace ixraLio.objekty.online.Polcan.ProductsXML
{
    /// <summary>
    /// Root element of the feed: its produkt elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class polcan
    {
        [System.Xml.Serialization.XmlElement("produkt")]
        public polcanProdukt[] oferta { get; set; }
    }
}
