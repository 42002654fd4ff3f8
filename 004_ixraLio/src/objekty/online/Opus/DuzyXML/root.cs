namespace ixraLio.objekty.online.Opus.DuzyXML
{
    /// <summary>
    /// Root element of the feed: the products its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class root
    {
        [System.Xml.Serialization.XmlArray("products")]
        [System.Xml.Serialization.XmlArrayItem("product", IsNullable = false)]
        public rootProduct[] products { get; set; }
    }
}
