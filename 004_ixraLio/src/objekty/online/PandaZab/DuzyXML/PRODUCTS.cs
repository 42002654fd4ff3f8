namespace ixraLio.objekty.online.PandaZab.DuzyXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class PRODUCTS
    {
        [System.Xml.Serialization.XmlElement("PRODUCT")]
        public System.Collections.Generic.List<PRODUCTSPRODUCT> PRODUCT { get; set; }
    }
}
