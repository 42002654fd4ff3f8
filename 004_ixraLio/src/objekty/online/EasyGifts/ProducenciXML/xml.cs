namespace ixraLio.objekty.online.EasyGifts.ProducenciXML
{
    /// <summary>
    /// Root element of the feed: its brand elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class xml
    {
        [System.Xml.Serialization.XmlElement("brand")]
        public System.Collections.Generic.List<xmlBrand> brand { get; set; }
    }
}
