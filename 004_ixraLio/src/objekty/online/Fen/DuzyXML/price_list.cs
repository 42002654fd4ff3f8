namespace ixraLio.objekty.online.Fen.DuzyXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class price_list
    {
        [System.Xml.Serialization.XmlElement("product")]
        public price_listProduct[] product { get; set; }
    }
}
