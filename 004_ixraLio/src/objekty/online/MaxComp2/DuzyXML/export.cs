namespace ixraLio.objekty.online.MaxComp2.DuzyXML
{
    /// <summary>
    /// Root element of the feed: its products (product elements).
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class export
    {
        [System.Xml.Serialization.XmlArray("products")]
        [System.Xml.Serialization.XmlArrayItem("product", IsNullable = false)]
        public exportProduct[] products { get; set; }
    }
}
