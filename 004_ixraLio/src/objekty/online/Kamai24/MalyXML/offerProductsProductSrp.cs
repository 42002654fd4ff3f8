/*
 * Gross, net and vat attributes of a product's srp element, each read as a decimal, the same shape
 * as the price class.
 */
namespace ixraLio.objekty.online.Kamai24.MalyXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offerProductsProductSrp
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal gross { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal net { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal vat { get; set; }
    }
}
