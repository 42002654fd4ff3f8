namespace ixraLio.objekty.online.GoogleMerchant.DuzyXML
{
    /// <summary>
    /// Root element of the feed: its channel element.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class rss
    {
        public rssChannel channel { get; set; }
    }
}
