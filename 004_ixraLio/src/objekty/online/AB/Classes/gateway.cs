namespace ixraLio.objekty.online.AB.Classes
{
    /// <summary>
    /// Root element of the answer: its classes2 (class elements).
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class gateway
    {
        [System.Xml.Serialization.XmlArray("classes2")]
        [System.Xml.Serialization.XmlArrayItem("class", IsNullable = false)]
        public System.Collections.Generic.List<gatewayClass> classes2 { get; set; }
    }
}
