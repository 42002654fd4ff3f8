namespace ixraLio.objekty.online.NTT.Descriptions
{
    /// <summary>
    /// Root element of the feed: its produkt elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class products
    {
        [System.Xml.Serialization.XmlElement("produkt")]
        public productsProdukt[] produkt { get; set; }
    }
}
