namespace ixraLio.objekty.online.AB.CategoriesMetaGroups
{
    /// <summary>
    /// Root element of the answer: its metagroups (metagroup elements).
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class gateway
    {
        [System.Xml.Serialization.XmlArray("metagroups")]
        [System.Xml.Serialization.XmlArrayItem("metagroup", IsNullable = false)]
        public gatewayMetagroup[] metagroups { get; set; }
    }
}
