namespace ixraLio.objekty.online.TrzyMK.DuzyXML
{
    /// <summary>
    /// Root element of the feed: its Product elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class Products
    {
        [System.Xml.Serialization.XmlElement("Product")]
        public ProductsProduct[] Product { get; set; }
    }
}
