namespace ixraLio.objekty.online.DorvaBex.StanyXML
{
    /// <summary>
    /// Root element of the feed: its list-item elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class products
    {
        [System.Xml.Serialization.XmlElement("list-item")]
        public productsListitem[] listitem { get; set; }
    }
}
