namespace ixraLio.objekty.online.Nordevik.KategorieXML
{
    /// <summary>
    /// Root element of the feed: its category elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class xml
    {
        [System.Xml.Serialization.XmlElement("category")]
        public xmlCategory[] category { get; set; }
    }
}
