namespace ixraLio.objekty.online.FxMusic.DuzyXML
{
    /// <summary>
    /// The products element: its product elements.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class offerProducts
    {
        [System.Xml.Serialization.XmlElement("product")]
        public offerProductsProduct[] product { get; set; }
    }
}
