/*
 * Binds an XML stock list through XmlSerializer. The root element takes the class name and holds
 * repeated StocksStock elements, each read into an ArrayOfStocksStockStocksStock. Compared with
 * StanyXML.StocksStock, Item is an unsigned 64-bit number and CUnitPrice is a string, while
 * Quantity and Discount stay decimal. Every property is a plain get and set over its backing
 * field.
 */
using System.ComponentModel;

namespace ixraLio.objekty.online.WeldaLio.StocksXML
{
    [System.SerializableAttribute()]
    [DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class ArrayOfStocksStock
    {

        private ArrayOfStocksStockStocksStock[] stocksStockField;

        /// <summary>
        /// With no XmlArray wrapper, the StocksStock elements are repeated siblings directly under
        /// the root.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("StocksStock")]
        public ArrayOfStocksStockStocksStock[] StocksStock
        {
            get
            {
                return this.stocksStockField;
            }
            set
            {
                this.stocksStockField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ArrayOfStocksStockStocksStock
    {

        /// <summary>
        /// Item is ulong, so an item code with letters, a minus sign or a value above
        /// 18446744073709551615 makes deserialization throw rather than being kept as text. Leading
        /// zeros are lost, so "00123" is read as 123.
        /// </summary>
        private ulong itemField;

        private string itemDescField;

        private string partNoField;

        private string producerField;

        /// <summary>
        /// Quantity is decimal, parsed by XML number rules with a dot as the separator whatever the
        /// culture; an empty element throws.
        /// </summary>
        private decimal quantityField;

        /// <summary>
        /// CUnitPrice is kept as raw text, so any number format, or an empty element, passes
        /// through unparsed, and callers must parse it themselves before computing with it.
        /// </summary>
        private string cUnitPriceField;

        /// <summary>
        /// Discount is decimal, so it follows the same culture-invariant parsing as Quantity.
        /// </summary>
        private decimal discountField;

        public ulong Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        public string ItemDesc
        {
            get
            {
                return this.itemDescField;
            }
            set
            {
                this.itemDescField = value;
            }
        }

        public string PartNo
        {
            get
            {
                return this.partNoField;
            }
            set
            {
                this.partNoField = value;
            }
        }

        public string Producer
        {
            get
            {
                return this.producerField;
            }
            set
            {
                this.producerField = value;
            }
        }

        public decimal Quantity
        {
            get
            {
                return this.quantityField;
            }
            set
            {
                this.quantityField = value;
            }
        }

        public string CUnitPrice
        {
            get
            {
                return this.cUnitPriceField;
            }
            set
            {
                this.cUnitPriceField = value;
            }
        }

        public decimal Discount
        {
            get
            {
                return this.discountField;
            }
            set
            {
                this.discountField = value;
            }
        }
    }
}
