namespace ixraLio.objekty.online.Megasmyk.DuzyXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class Produkty
    {
        [System.Xml.Serialization.XmlElement("Produkt")]
        public ProduktyProdukt[] Produkt { get; set; }
    }
}
