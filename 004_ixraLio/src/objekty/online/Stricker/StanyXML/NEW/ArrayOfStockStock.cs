/*
 * Holds one stock row for a SKU as XmlSerializer reads it. It carries the current quantity, six
 * numbered pairs of next quantity and next date, then a web SKU and a country. All values are
 * strings with no parsing, and each property is a plain get/set over its backing field.
 */
namespace ixraLio.objekty.online.Stricker.StanyXML.NEW
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.stricker-europe.com/services/v1")]
    public partial class ArrayOfStockStock
    {

        /// <summary>
        /// Every value is kept as text, so a quantity element containing 120 arrives as the string
        /// "120". Dates stay in whatever format the XML carries.
        /// </summary>
        private string skuField;

        private string quantityField;

        /// <summary>
        /// The NextQuantityN and NextDateN pairs run in parallel for N from 1 to 6, with no list
        /// behind them. A seventh pair in the XML has no member to map to and is ignored by the
        /// serializer.
        /// </summary>
        private string nextQuantity1Field;

        private string nextDate1Field;

        private string nextQuantity2Field;

        private string nextDate2Field;

        private string nextQuantity3Field;

        private string nextDate3Field;

        private string nextQuantity4Field;

        private string nextDate4Field;

        private string nextQuantity5Field;

        private string nextDate5Field;

        private string nextQuantity6Field;

        private string nextDate6Field;

        /// <summary>
        /// Stored independently of skuField. The class never checks the two identifiers against
        /// each other.
        /// </summary>
        private string webSkuField;

        private string countryField;

        public string Sku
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
        /// Not nullable: a null value is omitted on write. An empty element reads as an empty
        /// string.
        /// </summary>
        public string Quantity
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

        /// <summary>
        /// Nullable: null writes an xsi:nil element, and xsi:nil reads back as null. NextDate1 just
        /// below is not nullable, so a null date is simply left out on write.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string NextQuantity1
        {
            get
            {
                return this.nextQuantity1Field;
            }
            set
            {
                this.nextQuantity1Field = value;
            }
        }

        /// <summary>
        /// Plain string. An empty element gives an empty string rather than null.
        /// </summary>
        public string NextDate1
        {
            get
            {
                return this.nextDate1Field;
            }
            set
            {
                this.nextDate1Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string NextQuantity2
        {
            get
           
            {
                return this.nextQuantity2Field;
            }
            set
            {
                this.nextQuantity2Field = value;
            }
        }

        public string NextDate2
        {
            get
            {
                return this.nextDate2Field;
            }
            set
            {
                this.nextDate2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string NextQuantity3
        {
            get
            {
                return this.nextQuantity3Field;
            }
            set
            {
                this.nextQuantity3Field = value;
            }
        }

        public string NextDate3
        {
            get
            {
                return this.nextDate3Field;
            }
            set
            {
                this.nextDate3Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string NextQuantity4
        {
            get
            {
                return this.nextQuantity4Field;
            }
            set
            {
                this.nextQuantity4Field = value;
            }
        }

        public string NextDate4
        {
            get
            {
                return this.nextDate4Field;
            }
            set
            {
                this.nextDate4Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string NextQuantity5
        {
            get
            {
                return this.nextQuantity5Field;
            }
            set
            {
                this.nextQuantity5Field = value;
            }
        }

        public string NextDate5
        {
            get
            {
                return this.nextDate5Field;
            }
            set
            {
                this.nextDate5Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string NextQuantity6
        {
            get
            {
                return this.nextQuantity6Field;
            }
            set
            {
                this.nextQuantity6Field = value;
            }
        }

        public string NextDate6
        {
            get
            {
                return this.nextDate6Field;
            }
            set
            {
                this.nextDate6Field = value;
            }
        }

        /// <summary>
        /// A second identifier alongside Sku. It is not nullable, so a null value is omitted on
        /// write.
        /// </summary>
        public string WebSku
        {
            get
            {
                return this.webSkuField;
            }
            set
            {
                this.webSkuField = value;
            }
        }

        /// <summary>
        /// Nullable, like the NextQuantity members: null and xsi:nil map onto each other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Country
        {
            get
            {
                return this.countryField;
            }
            set
            {
                this.countryField = value;
            }
        }
    }
}
