namespace ixraLio.objekty.online.EasyGifts.KategorieXML
{
    /// <summary>
    /// Root element of the feed: its category elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class xml
    {
        [System.Xml.Serialization.XmlElement("category")]
        public System.Collections.Generic.List<xmlCategory> category { get; set; }
    }
}
