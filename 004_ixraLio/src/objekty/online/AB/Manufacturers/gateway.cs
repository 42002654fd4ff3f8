namespace ixraLio.objekty.online.AB.Manufacturers
{
    /// <summary>
    /// Root element of the answer: its producers (producer elements).
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class gateway
    {
        [System.Xml.Serialization.XmlArray("producers")]
        [System.Xml.Serialization.XmlArrayItem("producer", IsNullable = false)]
        public System.Collections.Generic.List<gatewayProducer> producers { get; set; }
    }
}
