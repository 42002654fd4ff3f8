namespace ixraLio.objekty.online.AB.Large
{
    /// <summary>
    /// Root element of the answer: its products (product elements).
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class gateway
    {
        [System.Xml.Serialization.XmlArray("products")]
        [System.Xml.Serialization.XmlArrayItem("product", IsNullable = false)]
        public gatewayProduct[] products { get; set; }
    }
}
