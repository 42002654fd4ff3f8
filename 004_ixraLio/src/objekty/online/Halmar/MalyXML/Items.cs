namespace ixraLio.objekty.online.Halmar.MalyXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class Items
    {
        [System.Xml.Serialization.XmlElement("Item")]
        public ItemsItem[] Item { get; set; }
    }
}
