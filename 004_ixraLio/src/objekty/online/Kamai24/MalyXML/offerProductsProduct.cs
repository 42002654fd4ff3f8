/*
 * One product of the small feed, keyed by an integer id attribute, with price and srp child
 * elements and a sizes list.
 */
namespace ixraLio.objekty.online.Kamai24.MalyXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offerProductsProduct
    {
        public offerProductsProductPrice price { get; set; }

        public offerProductsProductSrp srp { get; set; }

        /// <summary>
        /// Sizes is a wrapper element whose size children fill the array.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("size", IsNullable = false)]
        public offerProductsProductSize[] sizes { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int id { get; set; }
    }
}
