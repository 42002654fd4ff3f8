/*
 * Binds a paged stock listing in XML through XmlSerializer. The Stocks root holds repeated Stock
 * elements along with PageSize, PageNo and Total. Each StocksStock carries an item code, a
 * description, a part number, a producer, and a decimal quantity, unit price and discount. Every
 * property is a plain get and set over its backing field, with no checks.
 */
using System.ComponentModel;

namespace ixraLio.objekty.online.WeldaLio.StanyXML
{

    [System.SerializableAttribute()]
    [DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Stocks
    {

        private StocksStock[] stockField;

        private int pageSizeField;

        private int pageNoField;

        private int totalField;

        /// <summary>
        /// Stock elements sit directly under the root with no wrapping element, one array entry for
        /// each.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Stock")]
        public StocksStock[] Stock
        {
            get
            {
                return this.stockField;
            }
            set
            {
                this.stockField = value;
            }
        }

        /// <summary>
        /// PageSize, PageNo and Total have no attribute markers, so they bind from child elements
        /// of those names. A missing element leaves the value at 0, and non-integer text makes
        /// deserialization throw.
        /// </summary>
        public int PageSize
        {
            get
            {
                return this.pageSizeField;
            }
            set
            {
                this.pageSizeField = value;
            }
        }

        public int PageNo
        {
            get
            {
                return this.pageNoField;
            }
            set
            {
                this.pageNoField = value;
            }
        }

        public int Total
        {
            get
            {
                return this.totalField;
            }
            set
            {
                this.totalField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class StocksStock
    {

        private string itemField;

        private string itemDescField;

        private string partNoField;

        private string producerField;

        /// <summary>
        /// Quantity, CUnitPrice and Discount are decimal, so XmlSerializer parses them by XML
        /// number rules, with a dot as the separator whatever the machine culture. An empty or
        /// comma-separated value such as "1,5" makes deserialization throw.
        /// </summary>
        private decimal quantityField;

        private decimal cUnitPriceField;

        private decimal discountField;

        public string Item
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

        public decimal CUnitPrice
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
