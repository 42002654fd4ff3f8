namespace ixraLio.objekty.online.AB.Units
{
    /// <summary>
    /// Root element of the answer: its qnts2 (qnt elements).
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class gateway
    {
        [System.Xml.Serialization.XmlArray("qnts2")]
        [System.Xml.Serialization.XmlArrayItem("qnt", IsNullable = false)]
        public System.Collections.Generic.List<gatewayQnt> qnts2 { get; set; }
    }
}
