namespace ixraLio.objekty.online.Aluro.ProduktyXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class export_products
    {
        [System.Xml.Serialization.XmlElement("product")]
        public export_productsProduct[] product { get; set; }
    }
}
