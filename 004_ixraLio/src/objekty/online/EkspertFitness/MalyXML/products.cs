/*
 * Defines the XmlSerializer model for the small product feed: a products root with export
 * attributes and repeated product elements holding identifiers and availability values. It carries
 * far fewer product fields than the large feed's model. Its root numbers are int rather than
 * decimal, so a fractional attribute such as "10.5" fails here.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace ixraLio.objekty.online.EkspertFitness.MalyXML
{
    /// <remarks/>
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    [DesignerCategoryAttribute("code")]
    public partial class products
    {
        /// <summary>
        /// product elements sit directly under the root with no wrapper, and each becomes one array
        /// entry in document order.
        /// </summary>
        private productsProduct[] productField;

        /// <summary>
        /// elments and clientid are int attributes: "120" parses to 120, while an empty value or a
        /// number above 2147483647 makes deserialization throw.
        /// </summary>
        private int elmentsField;

        private int clientidField;

        private string langField;

        private string datetimeField;

        /// <remarks/>
        [XmlElementAttribute("product")]
        public productsProduct[] product
        {
            get
            {
                return this.productField;
            }
            set
            {
                this.productField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public int elments
        {
            get
            {
                return this.elmentsField;
            }
            set
            {
                this.elmentsField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public int clientid
        {
            get
            {
                return this.clientidField;
            }
            set
            {
                this.clientidField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string lang
        {
            get
            {
                return this.langField;
            }
            set
            {
                this.langField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string datetime
        {
            get
            {
                return this.datetimeField;
            }
            set
            {
                this.datetimeField = value;
            }
        }
    }

    /// <remarks/>
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    [DesignerCategoryAttribute("code")]
    public partial class productsProduct
    {

        /// <summary>
        /// One product element in which every member except id is a string, so only id can stop a
        /// product from parsing; missing children leave strings null and id 0.
        /// </summary>
        private string eanField;

        /// <summary>
        /// id is parsed as an int, so &lt;id&gt;00042&lt;/id&gt; yields 42 and the leading zeros
        /// are lost.
        /// </summary>
        private int idField;

        private string skuField;

        /// <summary>
        /// inStock, qty and availability stay text, so a qty of "5" is not converted, and any
        /// numeric comparison needs the caller to parse it first.
        /// </summary>
        private string inStockField;

        private string qtyField;

        private string availabilityField;

        /// <summary>
        /// backorderAvailability is a child element read as text; a product without it keeps null.
        /// </summary>
        private string backorderAvailabilityField;

        /// <remarks/>
        public string ean
        {
            get
            {
                return this.eanField;
            }
            set
            {
                this.eanField = value;
            }
        }

        /// <remarks/>
        public int id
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

        /// <remarks/>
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

        /// <remarks/>
        public string inStock
        {
            get
            {
                return this.inStockField;
            }
            set
            {
                this.inStockField = value;
            }
        }

        /// <remarks/>
        public string qty
        {
            get
            {
                return this.qtyField;
            }
            set
            {
                this.qtyField = value;
            }
        }

        /// <remarks/>
        public string availability
        {
            get
            {
                return this.availabilityField;
            }
            set
            {
                this.availabilityField = value;
            }
        }

        /// <remarks/>
        public string backorderAvailability
        {
            get
            {
                return this.backorderAvailabilityField;
            }
            set
            {
                this.backorderAvailabilityField = value;
            }
        }
    }
}
