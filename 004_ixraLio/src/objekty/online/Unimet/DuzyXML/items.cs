namespace ixraLio.objekty.online.Unimet.DuzyXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class items
    {
        [System.Xml.Serialization.XmlElement("item")]
        public itemsItem[] item { get; set; }
    }
}
