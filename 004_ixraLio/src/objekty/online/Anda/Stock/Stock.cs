/*
 * Shapes for the stock XML: an inventory root with a product type, a currency and repeated record
 * elements that each give a product id, a code and a quantity.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Anda.Stock
{
    [XmlRoot(ElementName = "record", Namespace = "")]
    public partial class inventoriesRecord
    {
        /// <summary>
        /// Product_Id must hold integer text, or deserializing the whole document fails, while
        /// Quantity is kept as text.
        /// </summary>
        [XmlElement(ElementName = "product_id")]
        public int Product_Id { get; set; }

        [XmlElement(ElementName = "product_code")]
        public string Product_Code { get; set; }

        [XmlElement(ElementName = "quantity")]
        public string Quantity { get; set; }
    }

    [XmlRoot(ElementName = "inventory", Namespace = "")]
    [XmlInclude(typeof(inventoriesRecord))]
    public partial class inventories
    {
        [XmlElement(ElementName = "produktType")]
        public string ProductType { get; set; }

        [XmlElement(ElementName = "currency")]
        public string Currency { get; set; }

        [XmlElement(ElementName = "record")]
        public inventoriesRecord[] record { get; set; }
    }
}
