/*
 * Holds product stock items for XmlSerializer: responseItem gives an unsigned id, sku and a key
 * attribute, and nests one stocks element mapped to responseItemStocks. Both key and the stock
 * figures are strings, so apart from id nothing is parsed and the values arrive as the text
 * received.
 */
namespace ixraLio.objekty.online.BigBuy.ProductsStockAvailable
{
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class responseItem
    {

        /// <summary>
        /// A uint id rejects negative or non-numeric text, which fails the whole deserialization.
        /// </summary>
        private uint idField;

        /// <summary>
        /// A single nested element; if it is absent this stays null, so read its members only after
        /// a null check.
        /// </summary>
        private responseItemStocks stocksField;

        private string skuField;

        private string keyField;

        public uint id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        public responseItemStocks stocks
        {
            get
            {
                return this.stocksField;
            }
            set
            {
                this.stocksField = value;
            }
        }

        public string sku
        {
            get
            {
                return this.skuField;
            }
            set
            {
                this.skuField = value;
            }
        }

        /// <summary>
        /// A string key accepts any attribute text; an absent attribute leaves it null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key
        {
            get
            {
                return this.keyField;
            }
            set
            {
                this.keyField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class responseItemStocks
    {
        /// <summary>
        /// Holding quantity as text keeps values like 10 or an empty string unchanged; converting
        /// it to a number is left to the caller.
        /// </summary>
        private string quantityField;

        private string minHandlingDaysField;

        private string maxHandlingDaysField;

        public string quantity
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

        public string minHandlingDays
        {
            get
            {
                return this.minHandlingDaysField;
            }
            set
            {
                this.minHandlingDaysField = value;
            }
        }

        public string maxHandlingDays
        {
            get
            {
                return this.maxHandlingDaysField;
            }
            set
            {
                this.maxHandlingDaysField = value;
            }
        }
    }
}
