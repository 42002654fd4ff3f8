namespace ixraLio.objekty.online.platon.StanyXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class STOCK
    {
        [System.Xml.Serialization.XmlElement("r")]
        public STOCKR[] r { get; set; }
    }
}
