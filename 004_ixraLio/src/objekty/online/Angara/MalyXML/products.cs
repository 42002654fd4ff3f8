namespace ixraLio.objekty.online.Angara.MalyXML
{
    /// <summary>
    /// Root of the light feed once its offer wrapper is removed: the products.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class products
    {
        [System.Xml.Serialization.XmlElement("product")]
        public productsProduct[] product { get; set; }
    }
}
