namespace ixraLio.objekty.online.AB.Categories
{
    /// <summary>
    /// Root element of the answer: its groups (group elements).
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class gateway
    {
        [System.Xml.Serialization.XmlArray("groups")]
        [System.Xml.Serialization.XmlArrayItem("group", IsNullable = false)]
        public System.Collections.Generic.List<gatewayGroup> groups { get; set; }
    }
}
