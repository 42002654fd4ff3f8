namespace ixraLio.objekty.online.Nefal.DuzyXML
{
    /// <summary>
    /// The channel of the feed, holding its product items.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class rssChannel
    {
        [System.Xml.Serialization.XmlElement("item")]
        public rssChannelItem[] item { get; set; }
    }
}
