namespace ixraLio.objekty.online.SoldeLia.DuzyXML
{
    /// <summary>
    /// Root element of the feed: its Produkt elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class Produkty
    {
        [System.Xml.Serialization.XmlElement("Produkt")]
        public ProduktyProdukt[] Produkt { get; set; }
    }
}
