/*
 * Maps a product_list XML for XmlSerializer. The root carries generated and valid_to attributes
 * and repeats product elements. Each product element maps to product_listProduct with identifiers,
 * names, packaging counts, related-product text and prices. Most values stay strings, while
 * catalogue_price_netto and discount are parsed as decimals during deserialization.
 */
using System;

namespace ixraLio.objekty.online.Dedra.DuzyXML
{
    /// <summary>
    /// Root binding: with an empty namespace and no element name, the document root must be
    /// product_list in no namespace, otherwise the serializer rejects the document.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class product_list
    {

        private product_listProduct[] productField;

        private string generatedField;

        private string valid_toField;

        /// <summary>
        /// Applied to an array, XmlElement means no wrapper: each product child of the root becomes
        /// one item in document order, so three product elements give three items and none leaves
        /// the array null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("product")]
        public product_listProduct[] product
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

        /// <summary>
        /// generated and valid_to are read as attribute strings, not dates, so any format is
        /// accepted and callers must parse them.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string generated
        {
            get
            {
                return this.generatedField;
            }
            set
            {
                this.generatedField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string valid_to
        {
            get
            {
                return this.valid_toField;
            }
            set
            {
                this.valid_toField = value;
            }
        }
    }

    /// <summary>
    /// Properties carry no attributes, so element names equal property names, underscores included,
    /// matched case-sensitively.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class product_listProduct
    {

        private string catalogue_numberField;

        private string product_nameField;

        private string full_product_nameField;

        /// <summary>
        /// Counters and package quantities are strings, so empty or non-numeric text reads without
        /// error.
        /// </summary>
        private string storehouse_counterField;

        /// <summary>
        /// images, attachments and the related-product fields are single strings holding the
        /// element's whole text; nothing here splits them into items.
        /// </summary>
        private string imagesField;

        private string attachmentsField;

        private string quantity_in_collective_packageField;

        private string quantity_in_intermediate_packageField;

        private string similar_productsField;

        private string complementary_productsField;

        /// <summary>
        /// ean as text keeps leading zeros that a numeric type would drop.
        /// </summary>
        private string eanField;

        private string producerField;

        /// <summary>
        /// Parsed as decimal with the invariant culture, so 12.50 reads as 12.50 while 12,50 makes
        /// deserialization throw; a missing element leaves 0, which looks the same as a real zero.
        /// </summary>
        private decimal catalogue_price_nettoField;

        /// <summary>
        /// The buy price is a nested object, not a decimal; a missing element leaves it null.
        /// </summary>
        private product_listProductBuy_price_netto buy_price_nettoField;

        /// <summary>
        /// Same decimal rule as catalogue_price_netto: dot separator only, and 0 when absent.
        /// </summary>
        private decimal discountField;

        public string catalogue_number
        {
            get
            {
                return this.catalogue_numberField;
            }
            set
            {
                this.catalogue_numberField = value;
            }
        }

        public string product_name
        {
            get
            {
                return this.product_nameField;
            }
            set
            {
                this.product_nameField = value;
            }
        }

        public string full_product_name
        {
            get
            {
                return this.full_product_nameField;
            }
            set
            {
                this.full_product_nameField = value;
            }
        }

        public string storehouse_counter
        {
            get
            {
                return this.storehouse_counterField;
            }
            set
            {
                this.storehouse_counterField = value;
            }
        }

        public string images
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

        public string attachments
        {
            get
            {
                return this.attachmentsField;
            }
            set
            {
                this.attachmentsField = value;
            }
        }

        public string quantity_in_collective_package
        {
            get
            {
                return this.quantity_in_collective_packageField;
            }
            set
            {
                this.quantity_in_collective_packageField = value;
            }
        }

        public string quantity_in_intermediate_package
        {
            get
            {
                return this.quantity_in_intermediate_packageField;
            }
            set
            {
                this.quantity_in_intermediate_packageField = value;
            }
        }

        public string similar_products
        {
            get
            {
                return this.similar_productsField;
            }
            set
            {
                this.similar_productsField = value;
            }
        }

        public string complementary_products
        {
            get
            {
                return this.complementary_productsField;
            }
            set
            {
                this.complementary_productsField = value;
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

        public decimal catalogue_price_netto
        {
            get
            {
                return this.catalogue_price_nettoField;
            }
            set
            {
                this.catalogue_price_nettoField = value;
            }
        }

        public product_listProductBuy_price_netto buy_price_netto
        {
            get
            {
                return this.buy_price_nettoField;
            }
            set
            {
                this.buy_price_nettoField = value;
            }
        }

        public decimal discount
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
