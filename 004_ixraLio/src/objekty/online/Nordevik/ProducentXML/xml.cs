namespace ixraLio.objekty.online.Nordevik.ProducentXML
{
    /// <summary>
    /// Root element of the feed: its brand elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class xml
    {
        [System.Xml.Serialization.XmlElement("brand")]
        public xmlBrand[] brand { get; set; }
    }
}
