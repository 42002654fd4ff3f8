namespace ixraLio.objekty.online.Hurton.MalyXML
{
    /// <summary>
    /// Root element of the feed: its products (product elements).
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class catalog
    {
        [System.Xml.Serialization.XmlArray("products")]
        [System.Xml.Serialization.XmlArrayItem("product", IsNullable = false)]
        public catalogProduct[] products { get; set; }
    }
}
