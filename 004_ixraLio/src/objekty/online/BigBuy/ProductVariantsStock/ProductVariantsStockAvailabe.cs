/*
 * Holds variant stock items for XmlSerializer: responseItem gives id, sku and an int key
 * attribute, and nests one stocks element mapped to responseItemStocks. Every stock figure is a
 * string, so quantity and handling days are stored as the text received, and any numeric parsing
 * happens outside these classes.
 */
namespace ixraLio.objekty.online.BigBuy.ProductVariantsStock
{
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class responseItem
    {
        private uint idField;

        /// <summary>
        /// A single nested element; when the item has no stocks element this stays null.
        /// </summary>
        private responseItemStocks stocksField;

        private string skuField;

        private int keyField;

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
        /// key is an int attribute, so non-numeric text fails deserialization even though the stock
        /// values beside it are free text.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int key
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
        /// As text, a quantity such as 0, -1 or an empty string is accepted unchanged; callers
        /// converting it must handle each of these cases.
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
