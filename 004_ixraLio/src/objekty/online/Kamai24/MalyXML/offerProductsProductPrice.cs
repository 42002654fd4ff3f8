/*
 * Gross, net and vat amounts of a product's price element, each read from an attribute as a
 * decimal.
 */
namespace ixraLio.objekty.online.Kamai24.MalyXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offerProductsProductPrice
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal gross { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal net { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal vat { get; set; }
    }
}
