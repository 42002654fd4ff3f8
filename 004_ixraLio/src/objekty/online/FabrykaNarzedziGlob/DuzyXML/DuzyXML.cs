/*
 * XmlSerializer model for a product entry in the FabrykaNarzedziGlob product_list feed and for two
 * of its promotion price records. rootProduct_listProduct maps each child element to a property
 * with the same lowercase name. external_id comes from an attribute, photo_gallery and params_list
 * are read as wrapped lists, and each price is a nested object. Both promotion price types read
 * vat and currency only from attributes on their element. Plain numeric members must hold whole
 * numbers in range, or loading the whole file fails.
 */
using System;
using System.Xml.Serialization;

using System.Collections.Generic;

namespace ixraLio.objekty.online.FabrykaNarzedziGlob.DuzyXML
{

    /// <summary>
    /// AnonymousType means this class matches the product element declared inline under
    /// product_list, not a named schema type.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class rootProduct_listProduct
    {
        /// <summary>
        /// name, symbol and the other plain strings map to child elements spelled exactly like
        /// these field names.
        /// </summary>
        private string nameField;

        private string symbolField;

        /// <summary>
        /// photo holds the single main picture value, while further pictures come through
        /// photo_gallery.
        /// </summary>
        private string photoField;

        /// <summary>
        /// The photo_gallery element wraps repeated photo children, and each child is read as one
        /// string into this list.
        /// </summary>
        private System.Collections.Generic.List<string> photo_galleryField;

        private string description_fullField;

        private string description_componentsField;

        /// <summary>
        /// The params_list element wraps repeated param children, and each child is deserialized
        /// into rootProduct_listProductParam.
        /// </summary>
        private System.Collections.Generic.List<rootProduct_listProductParam> params_listField;

        private string descriptionField;

        private string categoryField;

        private string producerField;

        private string catalogue_numberField;

        /// <summary>
        /// ean is kept as text so that leading zeros in the code survive.
        /// </summary>
        private string eanField;

        /// <summary>
        /// Each price is read as its own nested object rather than as plain text.
        /// </summary>
        private rootProduct_listProductCatalogue_price_netto catalogue_price_nettoField;

        private rootProduct_listProductCatalogue_price_promotion_netto catalogue_price_promotion_nettoField;

        /// <summary>
        /// discount is a byte, so it needs a whole number from 0 to 255; for example, 15 loads, but
        /// 15.5 or -5 makes the load throw.
        /// </summary>
        private byte discountField;

        private rootProduct_listProductBuy_price_netto buy_price_nettoField;

        private rootProduct_listProductBuy_price_promotion_netto buy_price_promotion_nettoField;

        /// <summary>
        /// kgo is read as a nested rootProduct_listProductKgo object.
        /// </summary>
        private rootProduct_listProductKgo kgoField;

        /// <summary>
        /// Stock count is an int, so a product with more than 255 units on hand is read as well.
        /// </summary>
        private int storehouse_counterField;

        /// <summary>
        /// external_id is read from an attribute on the product element, not from a child element.
        /// </summary>
        private string external_idField;

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        public string photo
        {
            get
            {
                return this.photoField;
            }
            set
            {
                this.photoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("photo", IsNullable = false)]
        public System.Collections.Generic.List<string> photo_gallery
        {
            get
            {
                return this.photo_galleryField;
            }
            set
            {
                this.photo_galleryField = value;
            }
        }

        /// <remarks/>
        public string description_full
        {
            get
            {
                return this.description_fullField;
            }
            set
            {
                this.description_fullField = value;
            }
        }

        /// <remarks/>
        public string description_components
        {
            get
            {
                return this.description_componentsField;
            }
            set
            {
                this.description_componentsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("param", IsNullable = false)]
        public System.Collections.Generic.List<rootProduct_listProductParam> params_list
        {
            get
            {
                return this.params_listField;
            }
            set
            {
                this.params_listField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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
        public rootProduct_listProductCatalogue_price_netto catalogue_price_netto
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

        /// <remarks/>
        public rootProduct_listProductCatalogue_price_promotion_netto catalogue_price_promotion_netto
        {
            get
            {
                return this.catalogue_price_promotion_nettoField;
            }
            set
            {
                this.catalogue_price_promotion_nettoField = value;
            }
        }

        /// <remarks/>
        public byte discount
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

        /// <remarks/>
        public rootProduct_listProductBuy_price_netto buy_price_netto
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

        /// <remarks/>
        public rootProduct_listProductBuy_price_promotion_netto buy_price_promotion_netto
        {
            get
            {
                return this.buy_price_promotion_nettoField;
            }
            set
            {
                this.buy_price_promotion_nettoField = value;
            }
        }

        /// <remarks/>
        public rootProduct_listProductKgo kgo
        {
            get
            {
                return this.kgoField;
            }
            set
            {
                this.kgoField = value;
            }
        }

        /// <remarks/>
        public int storehouse_counter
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string external_id
        {
            get
            {
                return this.external_idField;
            }
            set
            {
                this.external_idField = value;
            }
        }
    }



    /// <summary>
    /// Promotion catalogue net price. Only the vat and currency attributes are mapped, so
    /// XmlSerializer does not keep any text inside the element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class rootProduct_listProductCatalogue_price_promotion_netto
    {
        /// <summary>
        /// vat is read from an attribute as a byte; for example, vat="23" loads as 23, and a
        /// missing attribute leaves it at 0.
        /// </summary>
        private byte vatField;

        /// <summary>
        /// currency is kept as free text, with no check of its value here.
        /// </summary>
        private string currencyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte vat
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
            }
        }
    }

    /// <summary>
    /// Same shape as the catalogue promotion price, used for the buy promotion net price.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class rootProduct_listProductBuy_price_promotion_netto
    {
        /// <summary>
        /// A vat attribute above 255 or not a whole number makes the whole feed fail to load, and a
        /// missing one gives 0.
        /// </summary>
        private byte vatField;

        /// <summary>
        /// Free-text currency read from an attribute, left null when the attribute is absent.
        /// </summary>
        private string currencyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte vat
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
            }
        }

    }
}
