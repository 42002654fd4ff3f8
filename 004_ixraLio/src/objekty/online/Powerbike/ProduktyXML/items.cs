namespace ixraLio.objekty.online.Powerbike.ProduktyXML
{
    /// <summary>
    /// Root element of the feed: its item elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class items
    {
        [System.Xml.Serialization.XmlElement("item")]
        public itemsItem[] item { get; set; }
    }
}
