namespace ixraLio.objekty.online.Gamedia.Products
{
    /// <summary>
    /// Root element of the feed: its items elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class items
    {
        [System.Xml.Serialization.XmlElement("items")]
        public itemsItems[] items1 { get; set; }
    }
}
