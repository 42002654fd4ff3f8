namespace ixraLio.objekty.online.FDDistribution.Products
{
    /// <summary>
    /// Root element of the feed: its produkt elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class dane
    {
        [System.Xml.Serialization.XmlElement("produkt")]
        public daneProdukt[] produkty { get; set; }
    }
}
