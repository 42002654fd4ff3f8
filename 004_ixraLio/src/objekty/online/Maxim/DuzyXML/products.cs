namespace ixraLio.objekty.online.Maxim.DuzyXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class products
    {
        [System.Xml.Serialization.XmlElement("product")]
        public productsProduct[] product { get; set; }
    }
}
