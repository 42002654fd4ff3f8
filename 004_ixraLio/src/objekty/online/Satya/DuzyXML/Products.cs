/*
 * Classes that XmlSerializer maps onto a product feed with an offer root element holding repeated
 * product elements. Each product has text fields, seven prices, a list of images and a list of
 * parameters. SatyaConnector deserializes a file into offer and keeps only its product array.
 * Element names come from the property names, so renaming a property changes which XML element it
 * binds to. The nested types are marked anonymous, so they occur only as the content of their
 * parent element and never as named XML types.
 */
using System;
using System.Xml.Serialization;
namespace ixraLio.objekty.online.Satya.DuzyXML
{
    /// <summary>
    /// The document element must be named offer and be in no namespace; any other root makes
    /// Deserialize throw.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class offer
    {

        private offerProduct[] productField;

        /// <summary>
        /// No wrapper element: each product element directly under offer becomes one entry of this
        /// array, in document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("product")]
        public offerProduct[] product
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
    /// One product element. Its child elements are matched by name to the properties below, and
    /// child elements that match no property are skipped.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offerProduct
    {

        private string symbolField;

        private string nameField;

        private string producerField;

        private string categoryField;

        private offerProductImage[] imagesField;

        private string descriptionField;

        /// <summary>
        /// stock, weight, ean and vat are held as strings. Their text is kept exactly as written,
        /// for example the leading zeros of an EAN or a decimal comma, and any parsing is left to
        /// the code that uses the items.
        /// </summary>
        private string stockField;

        private string weightField;

        private string eanField;

        private string vatField;

        /// <summary>
        /// The seven price fields are decimal and are parsed with XML number rules. A value such as
        /// 12.50 reads fine, while 12,50 or an empty element makes Deserialize throw. A missing
        /// element leaves the property at 0.
        /// </summary>
        private decimal nettoPriceField;

        private decimal bruttoPriceField;

        private decimal shopNettoPriceField;

        private decimal nettoPriceDiscountField;

        private decimal nettoPriceEURField;

        private decimal shopNettoPriceEURField;

        private decimal nettoPriceEURDiscountField;

        private offerProductParm[] parmsField;

        public string symbol
        {
            get
            {
                return this.symbolField;
            }
            set
            {
                this.symbolField = value;
            }
        }

        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        public string producer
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

        public string category
        {
            get
            {
                return this.categoryField;
            }
            set
            {
                this.categoryField = value;
            }
        }

        /// <summary>
        /// Unlike product, this array is wrapped: the feed has one images element, and each image
        /// child inside it becomes one entry.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("image", IsNullable = false)]
        public offerProductImage[] images
        {
            get
            {
                return this.imagesField;
            }
            set
            {
                this.imagesField = value;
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

        public string stock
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

        public string weight
        {
            get
            {
                return this.weightField;
            }
            set
            {
                this.weightField = value;
            }
        }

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

        public string vat
        {
            get
            {
                return this.vatField;
            }
            set
            {
                this.vatField = value;
            }
        }

        public decimal nettoPrice
        {
            get
            {
                return this.nettoPriceField;
            }
            set
            {
                this.nettoPriceField = value;
            }
        }

        public decimal bruttoPrice
        {
            get
            {
                return this.bruttoPriceField;
            }
            set
            {
                this.bruttoPriceField = value;
            }
        }

        public decimal shopNettoPrice
        {
            get
            {
                return this.shopNettoPriceField;
            }
            set
            {
                this.shopNettoPriceField = value;
            }
        }

        public decimal nettoPriceDiscount
        {
            get
            {
                return this.nettoPriceDiscountField;
            }
            set
            {
                this.nettoPriceDiscountField = value;
            }
        }

        public decimal nettoPriceEUR
        {
            get
            {
                return this.nettoPriceEURField;
            }
            set
            {
                this.nettoPriceEURField = value;
            }
        }

        public decimal shopNettoPriceEUR
        {
            get
            {
                return this.shopNettoPriceEURField;
            }
            set
            {
                this.shopNettoPriceEURField = value;
            }
        }

        public decimal nettoPriceEURDiscount
        {
            get
            {
                return this.nettoPriceEURDiscountField;
            }
            set
            {
                this.nettoPriceEURDiscountField = value;
            }
        }

        /// <summary>
        /// Wrapped in the same way as images: a single parms element whose parm children each fill
        /// one entry.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("parm", IsNullable = false)]
        public offerProductParm[] parms
        {
            get
            {
                return this.parmsField;
            }
            set
            {
                this.parmsField = value;
            }
        }
    }

    /// <summary>
    /// One image entry. For example, &lt;image id="1"&gt;text&lt;/image&gt; gives id 1 and sets
    /// Value to the element's text.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offerProductImage
    {

        private int idField;

        private string valueField;

        /// <summary>
        /// id is read from an attribute and parsed as an int, so a non-numeric id makes Deserialize
        /// throw and a missing id leaves 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        /// <summary>
        /// XmlText binds the element's own text content instead of a child element.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// One parameter: the name attribute identifies the parameter and the element text holds its
    /// value, both kept as strings.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offerProductParm
    {

        private string nameField;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <summary>
        /// Holds the text inside the parm element; an empty element gives an empty string.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }


}
