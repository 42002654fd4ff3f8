/*
 * Holds the products element: its repeated product children and its currency attribute, which
 * stays a plain string.
 */
namespace ixraLio.objekty.online.Kamai24.DuzyXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offerProducts
    {
        /// <summary>
        /// XmlElement on an array reads each product child directly under products, with no extra
        /// wrapper element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("product")]
        public offerProductsProduct[] product { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string currency { get; set; }
    }
}
