namespace ixraLio.objekty.online.ProfiASN.DuzyXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class SalesPrice
    {
        [System.Xml.Serialization.XmlElement("item")]
        public SalesPriceItem[] item { get; set; }
    }
}
