namespace ixraLio.objekty.online.PVEX.ProductsXML
{
    /// <summary>
    /// Root element of the feed, holding the elements its connector reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class ArrayOfProductsProduct
    {
        [System.Xml.Serialization.XmlElement("productsProduct")]
        public ArrayOfProductsProductProductsProduct[] productsProduct { get; set; }
    }
}
