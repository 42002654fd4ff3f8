/*
 * XmlSerializer classes for a product feed whose root element, products, holds repeated product
 * elements. Each product is a flat set of text fields: reference, EAN-13, quantity, price, two
 * descriptions and eight image slots. ShimaConnector passes its input through
 * ConversionHelper.XMLStringToObject into products and keeps the product array. Every field is a
 * string, so no field value can make the read fail on number format; parsing numbers is left to
 * the code that uses the items.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Shima.DuzyXML
{
    /// <summary>
    /// The root element must be products, in no namespace. Each product child, with no wrapper
    /// element, becomes one array entry in document order.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]


    public class products
    {
        private productsProduct[] productField;

        [System.Xml.Serialization.XmlElementAttribute("product")]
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
    }

    /// <summary>
    /// One product element; its children are matched to the properties below by element name.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProduct
    {

        private string referenceField;

        private string ean13Field;

        /// <summary>
        /// quantity and price are strings, so text such as 12,50 or an empty element is kept as it
        /// is instead of failing the read.
        /// </summary>
        private string quantityField;

        private string priceField;

        private string descriptionField;

        private string description_shortField;

        /// <summary>
        /// Images come as eight separate elements, image_1 to image_8, not as a list. A missing
        /// element leaves its property null, so readers must check each slot.
        /// </summary>
        private string image_1Field;

        private string image_2Field;

        private string image_3Field;

        private string image_4Field;

        private string image_5Field;

        private string image_6Field;

        private string image_7Field;

        private string image_8Field;

        public string reference
        {
            get
            {
                return this.referenceField;
            }
            set
            {
                this.referenceField = value;
            }
        }

        public string ean13
        {
            get
            {
                return this.ean13Field;
            }
            set
            {
                this.ean13Field = value;
            }
        }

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

        public string price
        {
            get
            {
                return this.priceField;
            }
            set
            {
                this.priceField = value;
            }
        }

        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <summary>
        /// Bound to an element of exactly this name, underscore included.
        /// </summary>
        public string description_short
        {
            get
            {
                return this.description_shortField;
            }
            set
            {
                this.description_shortField = value;
            }
        }

        public string image_1
        {
            get
            {
                return this.image_1Field;
            }
            set
            {
                this.image_1Field = value;
            }
        }

        public string image_2
        {
            get
            {
                return this.image_2Field;
            }
            set
            {
                this.image_2Field = value;
            }
        }

        public string image_3
        {
            get
            {
                return this.image_3Field;
            }
            set
            {
                this.image_3Field = value;
            }
        }

        public string image_4
        {
            get
            {
                return this.image_4Field;
            }
            set
            {
                this.image_4Field = value;
            }
        }

        public string image_5
        {
            get
            {
                return this.image_5Field;
            }
            set
            {
                this.image_5Field = value;
            }
        }

        public string image_6
        {
            get
            {
                return this.image_6Field;
            }
            set
            {
                this.image_6Field = value;
            }
        }

        public string image_7
        {
            get
            {
                return this.image_7Field;
            }
            set
            {
                this.image_7Field = value;
            }
        }

        public string image_8
        {
            get
            {
                return this.image_8Field;
            }
            set
            {
                this.image_8Field = value;
            }
        }
    }


}
