namespace ixraLio.objekty.online.Hasta.Zdjecia
{
    /// <summary>
    /// Root element of the feed: its item elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class itemset
    {
        [System.Xml.Serialization.XmlElement("item")]
        public itemsetItem[] item { get; set; }
    }
}
