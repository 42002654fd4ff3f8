namespace ixraLio.objekty.online.GoogleMerchant.DuzyXML
{
    /// <summary>
    /// The channel of the feed: its items.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class rssChannel
    {
        [System.Xml.Serialization.XmlElement("item")]
        public rssChannelItem[] item { get; set; }
    }
}
