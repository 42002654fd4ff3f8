/*
 * Shapes for the price XML: a prices root that holds repeated price elements and inventory
 * elements. An inventory's code, location and quantity come from attributes.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Anda.Price
{
    [XmlRoot(ElementName = "price")]
    public partial class pricesPrice
    {
        /// <summary>
        /// Every price field, the numeric ones included, is kept as a string and is not parsed
        /// here.
        /// </summary>
        [XmlElement(ElementName = "code")]
        public string code { get; set; }
        [XmlElement(ElementName = "ean")]
        public string ean { get; set; }
        [XmlElement(ElementName = "vat_id")]
        public string vat_id { get; set; }
        [XmlElement(ElementName = "rabate")]
        public string rabate { get; set; }
        [XmlElement(ElementName = "net_price")]
        public string net_price { get; set; }
        [XmlElement(ElementName = "gross_price")]
        public string gross_price { get; set; }
        [XmlElement(ElementName = "net_price_rabate")]
        public string net_price_rabate { get; set; }
        [XmlElement(ElementName = "coefficient")]
        public string coefficient { get; set; }
    }

    [XmlRoot(ElementName = "inventory", Namespace = "")]
    public partial class priceInventory
    {
        [XmlAttribute(AttributeName = "code")]
        public string Code { get; set; }
        [XmlAttribute(AttributeName = "location")]
        public string Location { get; set; }
        /// <summary>
        /// Quantity is a byte, so only attribute values from 0 to 255 can be read, and any other
        /// value makes deserialization fail.
        /// </summary>
        [XmlAttribute(AttributeName = "quantity")]
        public byte Quantity { get; set; }
    }

    [XmlRoot(ElementName = "prices")]
    public partial class prices
    {

        /// <summary>
        /// The price and inventory arrays stay null when the document has no such elements.
        /// </summary>
        [XmlElement(ElementName = "price")]
        public pricesPrice[] price { get; set; }
        [XmlElement(ElementName = "inventory", Namespace = "")]
        public priceInventory[] inventory { get; set; }
    }
}
