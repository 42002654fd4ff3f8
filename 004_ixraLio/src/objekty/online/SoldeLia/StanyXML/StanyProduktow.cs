namespace ixraLio.objekty.online.SoldeLia.StanyXML
{
    /// <summary>
    /// Root element of the feed: its StanProduktu elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class StanyProduktow
    {
        [System.Xml.Serialization.XmlElement("StanProduktu")]
        public StanyProduktowStanProduktu[] StanProduktu { get; set; }
    }
}
