namespace ixraLio.objekty.online.GreenPort24.DuzyXML
{
    /// <summary>
    /// Root element of the feed: its product elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class products
    {
        [System.Xml.Serialization.XmlElement("product")]
        public productsProduct[] product { get; set; }
    }
}
