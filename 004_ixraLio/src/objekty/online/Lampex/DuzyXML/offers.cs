/*
 * Describes one product record of the Lampex full XML feed and its image block, as classes that
 * XmlSerializer fills. Each public property binds the child element of the same name, because none
 * carries an XmlElement or XmlAttribute rename. offersProduct holds the product data and links to
 * one offersProductImg through img. Only id and stock are numbers, so only they are parsed while
 * the feed is read; prices, sizes and codes stay as the feed's raw text.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Lampex.DuzyXML
{
    /// <summary>
    /// AnonymousType = true keeps the class name out of the XML, so renaming the class does not
    /// change which elements it reads. The element name comes from the property or array that holds
    /// the product.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offersProduct
    {

        /// <summary>
        /// Stays 0 when the id element is missing, which cannot be told apart from an explicit 0.
        /// </summary>
        private int idField;

        private string urlField;

        private string brandField;

        private string net_priceField;

        private string net_price_before_discountField;

        private string grosspriceField;

        private string gross_price_before_discountField;

        private decimal stockField;

        private string descField;

        private string nameField;

        private string categoryField;

        private string eanField;

        private string skuField;

        private string weightField;

        private string widthField;

        private string heightField;

        private string materialField;

        private string light_sourceField;

        private string bulbs_insideField;

        private offersProductImg imgField;

        /// <summary>
        /// Read as an int through XmlConvert. An empty or non-integer id, or one beyond Int32
        /// range, makes deserialization of the whole file throw rather than skip the product.
        /// </summary>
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

        public string url
        {
            get
            {
                return this.urlField;
            }
            set
            {
                this.urlField = value;
            }
        }

        public string brand
        {
            get
            {
                return this.brandField;
            }
            set
            {
                this.brandField = value;
            }
        }

        /// <summary>
        /// Kept as text, so no decimal parsing happens on load. A value such as 12,50 or 12.50
        /// passes through unchanged, and whoever uses it has to parse it with the right separator.
        /// </summary>
        public string net_price
        {
            get
            {
                return this.net_priceField;
            }
            set
            {
                this.net_priceField = value;
            }
        }

        /// <summary>
        /// Pre-discount counterpart of net_price, also unparsed text, so both must be parsed before
        /// they can be compared.
        /// </summary>
        public string net_price_before_discount
        {
            get
            {
                return this.net_price_before_discountField;
            }
            set
            {
                this.net_price_before_discountField = value;
            }
        }

        /// <summary>
        /// The element name has no underscore, unlike gross_price_before_discount. Renaming the
        /// property to match the others would bind a different element and leave the value null.
        /// </summary>
        public string grossprice
        {
            get
            {
                return this.grosspriceField;
            }
            set
            {
                this.grosspriceField = value;
            }
        }

        public string gross_price_before_discount
        {
            get
            {
                return this.gross_price_before_discountField;
            }
            set
            {
                this.gross_price_before_discountField = value;
            }
        }

        /// <summary>
        /// The only decimal in the class. XmlConvert reads it in invariant format, so 5.5 loads,
        /// but 5,5 or an empty stock element throws during deserialization.
        /// </summary>
        public decimal stock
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

        public string desc
        {
            get
            {
                return this.descField;
            }
            set
            {
                this.descField = value;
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
        /// EAN and SKU stay strings, so leading zeros survive. For example, 0123456789012 keeps all
        /// 13 digits, whereas a number type would drop the first zero.
        /// </summary>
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
        /// weight, width and height are unparsed text, carrying whatever unit or format the feed
        /// writes.
        /// </summary>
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

        public string width
        {
            get
            {
                return this.widthField;
            }
            set
            {
                this.widthField = value;
            }
        }

        public string height
        {
            get
            {
                return this.heightField;
            }
            set
            {
                this.heightField = value;
            }
        }

        public string material
        {
            get
            {
                return this.materialField;
            }
            set
            {
                this.materialField = value;
            }
        }

        public string light_source
        {
            get
            {
                return this.light_sourceField;
            }
            set
            {
                this.light_sourceField = value;
            }
        }

        public string bulbs_inside
        {
            get
            {
                return this.bulbs_insideField;
            }
            set
            {
                this.bulbs_insideField = value;
            }
        }

        /// <summary>
        /// Null when the product has no img element, so check it before reading any images_url_N.
        /// </summary>
        public offersProductImg img
        {
            get
            {
                return this.imgField;
            }
            set
            {
                this.imgField = value;
            }
        }
    }

    /// <summary>
    /// One property per numbered image element. Each is null when its own element is absent, so
    /// gaps such as a missing images_url_3 between filled slots are possible.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offersProductImg
    {

        private string images_url_1Field;

        private string images_url_2Field;

        private string images_url_3Field;

        private string images_url_4Field;

        private string images_url_5Field;

        private string images_url_6Field;

        private string images_url_7Field;

        private string images_url_8Field;

        private string images_url_9Field;

        private string images_url_10Field;

        private string images_url_11Field;

        /// <summary>
        /// Binds only the element named images_url_1. The other ten properties follow the same
        /// pattern, each tied to its own number.
        /// </summary>
        public string images_url_1
        {
            get
            {
                return this.images_url_1Field;
            }
            set
            {
                this.images_url_1Field = value;
            }
        }

        public string images_url_2
        {
            get
            {
                return this.images_url_2Field;
            }
            set
            {
                this.images_url_2Field = value;
            }
        }

        public string images_url_3
        {
            get
            {
                return this.images_url_3Field;
            }
            set
            {
                this.images_url_3Field = value;
            }
        }

        public string images_url_4
        {
            get
            {
                return this.images_url_4Field;
            }
            set
            {
                this.images_url_4Field = value;
            }
        }

        public string images_url_5
        {
            get
            {
                return this.images_url_5Field;
            }
            set
            {
                this.images_url_5Field = value;
            }
        }

        public string images_url_6
        {
            get
            {
                return this.images_url_6Field;
            }
            set
            {
                this.images_url_6Field = value;
            }
        }

        public string images_url_7
        {
            get
            {
                return this.images_url_7Field;
            }
            set
            {
                this.images_url_7Field = value;
            }
        }

        public string images_url_8
        {
            get
            {
                return this.images_url_8Field;
            }
            set
            {
                this.images_url_8Field = value;
            }
        }

        public string images_url_9
        {
            get
            {
                return this.images_url_9Field;
            }
            set
            {
                this.images_url_9Field = value;
            }
        }

        public string images_url_10
        {
            get
            {
                return this.images_url_10Field;
            }
            set
            {
                this.images_url_10Field = value;
            }
        }

        /// <summary>
        /// Last slot. An images_url_12 element would be ignored by the serializer as unknown, since
        /// no property matches it.
        /// </summary>
        public string images_url_11
        {
            get
            {
                return this.images_url_11Field;
            }
            set
            {
                this.images_url_11Field = value;
            }
        }
    }
}
