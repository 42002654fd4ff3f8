/*
 * Holds stock items for XmlSerializer: responseItem gives id, sku and a key attribute, and nests a
 * single stocks element that maps to responseItemStocks. The stock figures are typed, with
 * quantity as uint and both handling-day values as decimal, so the serializer parses them and
 * deserialization fails on text that is not a valid number of that type.
 */
namespace ixraLio.objekty.online.BigBuy.ProductStocks
{
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class responseItem
    {
        private uint idField;

        /// <summary>
        /// stocks is one nested element, not an array; if the item has no stocks element this stays
        /// null, so callers must check it before reading quantity.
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
        /// Because quantity is a uint, a value of -1 fails to parse rather than being stored.
        /// </summary>
        private uint quantityField;

        /// <summary>
        /// Decimals go through the serializer's culture-invariant parsing, so 2.5 is read but 2,5
        /// fails.
        /// </summary>
        private decimal minHandlingDaysField;

        private decimal maxHandlingDaysField;

        public uint quantity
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

        public decimal minHandlingDays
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

        public decimal maxHandlingDays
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
