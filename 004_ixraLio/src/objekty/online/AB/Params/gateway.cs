namespace ixraLio.objekty.online.AB.Params
{
    /// <summary>
    /// Root element of the answer: its params2 (param2 elements).
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class gateway
    {
        [System.Xml.Serialization.XmlArray("params2")]
        [System.Xml.Serialization.XmlArrayItem("param2", IsNullable = false)]
        public System.Collections.Generic.List<gatewayParam2> params2 { get; set; }
    }
}
