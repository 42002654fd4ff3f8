namespace ixraLio.objekty.online.SoldeLia.CenyXML
{
    /// <summary>
    /// Root element of the feed: its CenaProduktu elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class CenyProduktow
    {
        [System.Xml.Serialization.XmlElement("CenaProduktu")]
        public CenyProduktowCenaProduktu[] CenaProduktu { get; set; }
    }
}
