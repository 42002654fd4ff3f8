namespace ixraLio.objekty.online.BigBuy.FTPProdukty
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class catalog
    {
        [System.Xml.Serialization.XmlElement("product")]
        public catalogProduct[] product { get; set; }
    }
}
