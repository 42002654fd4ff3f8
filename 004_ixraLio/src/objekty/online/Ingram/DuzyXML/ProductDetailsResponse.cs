namespace ixraLio.objekty.online.Ingram.DuzyXML
{
    /// <summary>
    /// Answer of the product details request: its header and its products.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    public class ProductDetailsResponse
    {
        public ProductDetailsResponseTransactionHeader TransactionHeader { get; set; }

        [System.Xml.Serialization.XmlArray("Products")]
        [System.Xml.Serialization.XmlArrayItem("Product", IsNullable = false)]
        public ProductDetailsResponseProduct[] Products { get; set; }
    }
}
