/*
 * Maps the products document for XmlSerializer: a root products element with version and date
 * attributes, holding repeated item elements. Each item carries prices, tax, stock, descriptive
 * text, an option list and an image list. RamirezConnector deserializes a file into this root and
 * returns its items as a list. Numeric members use fixed-width types, so any value that does not
 * fit or parse fails the whole document. Members typed object take whatever XML the element holds,
 * without conversion.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Ramirez.DuzyXML {
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class products {
        
        /// <summary>
        /// item uses XmlElement, so &lt;item&gt; elements repeat directly under &lt;products&gt;
        /// with no wrapper element, and their order is kept in the array.
        /// </summary>
        private productsItem[] itemField;
        
        /// <summary>
        /// version is a byte attribute, so only whole numbers from 0 to 255 load, and a missing
        /// attribute reads as 0.
        /// </summary>
        private byte versionField;

        /// <summary>
        /// date keeps the attribute's raw text; nothing here parses it, so any format is accepted.
        /// </summary>
        private string dateField;
                
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("item")]
        public productsItem[] item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class productsItem {
        
        /// <summary>
        /// Each field backs the child element of &lt;item&gt; with the same name. Names are matched
        /// exactly, so prd_name and prod_name are two different elements.
        /// </summary>
        private string prod_nameField;
        
        private string prod_idField;
        
        /// <summary>
        /// prod_price is a decimal parsed with XML number rules, so it needs a dot as the
        /// separator. A missing element leaves 0, which cannot be told apart from a zero price.
        /// </summary>
        private decimal prod_priceField;
        
        /// <summary>
        /// prod_tax_id is a decimal, so a non-numeric tax identifier makes deserialization fail.
        /// </summary>
        private decimal prod_tax_idField;
        
        /// <summary>
        /// taxpercent is a byte, so rates must be whole numbers from 0 to 255; for example, 23
        /// loads but 8.5 fails the document.
        /// </summary>
        private byte taxpercentField;
        
        /// <summary>
        /// Unlike prod_price, prod_oldprice is a string, so an empty element loads fine and any
        /// conversion is left to the caller.
        /// </summary>
        private string prod_oldpriceField;
        
        /// <summary>
        /// Object-typed members such as prod_buy_price_net carry no type information, so
        /// XmlSerializer returns their content as an array of XML nodes, not as a number or string.
        /// </summary>
        private object prod_buy_price_netField;
        
        /// <summary>
        /// prod_amount is a decimal, so fractional amounts such as 2.5 are accepted.
        /// </summary>
        private decimal prod_amountField;
        
        /// <summary>
        /// prod_hidden is a byte, not a bool, so it holds the number as written; 0 and 1 load, but
        /// true and false do not.
        /// </summary>
        private byte prod_hiddenField;
        
        private string prod_symbolField;
        
        /// <summary>
        /// prod_weight is a uint that takes whole non-negative numbers up to 4294967295; a decimal
        /// weight such as 1.5 fails the load.
        /// </summary>
        private uint prod_weightField;
        
        /// <summary>
        /// prd_name is a separate element from prod_name and is read on its own; neither falls back
        /// to the other.
        /// </summary>
        private string prd_nameField;
        
        /// <summary>
        /// prod_pkwiu, prod_isbn and prod_barcode are typed object, so even a plain value arrives
        /// as XML nodes and must be read that way.
        /// </summary>
        private object prod_pkwiuField;
        
        /// <summary>
        /// prod_ean is a string, so leading zeros in the code are preserved.
        /// </summary>
        private string prod_eanField;
        
        private object prod_isbnField;
        
        private object prod_barcodeField;
        
        /// <summary>
        /// prod_ship_days is kept as text, so a range or a word there loads without conversion.
        /// </summary>
        private string prod_ship_daysField;
        
        /// <summary>
        /// prod_desc and prod_shortdesc are plain strings, and their content is not interpreted
        /// here.
        /// </summary>
        private string prod_descField;
        
        private string prod_shortdescField;
        
        private object prod_info1Field;
        
        private object prod_info2Field;
        
        private object prod_info3Field;
        
        private object prod_info4Field;
        
        private object prod_info5Field;
        
        /// <summary>
        /// prod_note and prod_keywords are strings, so a keyword list arrives as a single text
        /// value with its separators kept.
        /// </summary>
        private string prod_noteField;
        
        private object prod_seotitleField;
        
        private object prod_seodescField;
        
        private string prod_keywordsField;
        
        /// <summary>
        /// prod_sales_gain and allegro_auctions are also typed object, so their nested content is
        /// kept as XML nodes for the caller to inspect.
        /// </summary>
        private object prod_sales_gainField;
        
        /// <summary>
        /// prod_link is text, with no check on its form.
        /// </summary>
        private string prod_linkField;
        
        /// <summary>
        /// XmlArrayItem("option") makes &lt;info_options&gt; a wrapper holding repeated
        /// &lt;option&gt; elements. IsNullable=false means null entries are not written as nil.
        /// </summary>
        private productsItemOption[] info_optionsField;
        
        /// <summary>
        /// prod_price, prod_price_base, prod_price_net_base and prod_price_net are each read on
        /// their own, and nothing here checks that they agree.
        /// </summary>
        private decimal prod_price_baseField;
        
        private decimal prod_price_net_baseField;
        
        private decimal prod_price_netField;
        
        /// <summary>
        /// cat_path is a single string; splitting it on any separator inside is left to the caller.
        /// </summary>
        private string cat_pathField;
        
        private object allegro_auctionsField;
        
        /// <summary>
        /// prod_img is wrapped like info_options: a &lt;prod_img&gt; element holds repeated
        /// &lt;img&gt; text elements, one string per image.
        /// </summary>
        private string[] prod_imgField;
        
        /// <remarks/>
        public string prod_name {
            get {
                return this.prod_nameField;
            }
            set {
                this.prod_nameField = value;
            }
        }
        
        /// <remarks/>
        public string prod_id {
            get {
                return this.prod_idField;
            }
            set {
                this.prod_idField = value;
            }
        }
        
        /// <remarks/>
        public decimal prod_price {
            get {
                return this.prod_priceField;
            }
            set {
                this.prod_priceField = value;
            }
        }
        
        /// <remarks/>
        public decimal prod_tax_id {
            get {
                return this.prod_tax_idField;
            }
            set {
                this.prod_tax_idField = value;
            }
        }
        
        /// <remarks/>
        public byte taxpercent {
            get {
                return this.taxpercentField;
            }
            set {
                this.taxpercentField = value;
            }
        }
        
        /// <remarks/>
        public string prod_oldprice {
            get {
                return this.prod_oldpriceField;
            }
            set {
                this.prod_oldpriceField = value;
            }
        }
        
        /// <remarks/>
        public object prod_buy_price_net {
            get {
                return this.prod_buy_price_netField;
            }
            set {
                this.prod_buy_price_netField = value;
            }
        }
        
        /// <remarks/>
        public decimal prod_amount {
            get {
                return this.prod_amountField;
            }
            set {
                this.prod_amountField = value;
            }
        }

        /// <remarks/>
        public byte prod_hidden {
            get {
                return this.prod_hiddenField;
            }
            set {
                this.prod_hiddenField = value;
            }
        }
        
        /// <remarks/>
        public string prod_symbol {
            get {
                return this.prod_symbolField;
            }
            set {
                this.prod_symbolField = value;
            }
        }
        
        /// <remarks/>
        public uint prod_weight {
            get {
                return this.prod_weightField;
            }
            set {
                this.prod_weightField = value;
            }
        }
        
        /// <remarks/>
        public string prd_name {
            get {
                return this.prd_nameField;
            }
            set {
                this.prd_nameField = value;
            }
        }
        
        /// <remarks/>
        public object prod_pkwiu {
            get {
                return this.prod_pkwiuField;
            }
            set {
                this.prod_pkwiuField = value;
            }
        }
        
        /// <remarks/>
        public string prod_ean {
            get {
                return this.prod_eanField;
            }
            set {
                this.prod_eanField = value;
            }
        }
        
        /// <remarks/>
        public object prod_isbn {
            get {
                return this.prod_isbnField;
            }
            set {
                this.prod_isbnField = value;
            }
        }
        
        /// <remarks/>
        public object prod_barcode {
            get {
                return this.prod_barcodeField;
            }
            set {
                this.prod_barcodeField = value;
            }
        }
        
        /// <remarks/>
        public string prod_ship_days {
            get {
                return this.prod_ship_daysField;
            }
            set {
                this.prod_ship_daysField = value;
            }
        }
        
        /// <remarks/>
        public string prod_desc {
            get {
                return this.prod_descField;
            }
            set {
                this.prod_descField = value;
            }
        }
        
        /// <remarks/>
        public string prod_shortdesc {
            get {
                return this.prod_shortdescField;
            }
            set {
                this.prod_shortdescField = value;
            }
        }
        
        /// <remarks/>
        public object prod_info1 {
            get {
                return this.prod_info1Field;
            }
            set {
                this.prod_info1Field = value;
            }
        }
        
        /// <remarks/>
        public object prod_info2 {
            get {
                return this.prod_info2Field;
            }
            set {
                this.prod_info2Field = value;
            }
        }
        
        /// <remarks/>
        public object prod_info3 {
            get {
                return this.prod_info3Field;
            }
            set {
                this.prod_info3Field = value;
            }
        }
        
        /// <remarks/>
        public object prod_info4 {
            get {
                return this.prod_info4Field;
            }
            set {
                this.prod_info4Field = value;
            }
        }
        
        /// <remarks/>
        public object prod_info5 {
            get {
                return this.prod_info5Field;
            }
            set {
                this.prod_info5Field = value;
            }
        }
        
        /// <remarks/>
        public string prod_note {
            get {
                return this.prod_noteField;
            }
            set {
                this.prod_noteField = value;
            }
        }
        
        /// <remarks/>
        public object prod_seotitle {
            get {
                return this.prod_seotitleField;
            }
            set {
                this.prod_seotitleField = value;
            }
        }
        
        /// <remarks/>
        public object prod_seodesc {
            get {
                return this.prod_seodescField;
            }
            set {
                this.prod_seodescField = value;
            }
        }
        
        /// <remarks/>
        public string prod_keywords {
            get {
                return this.prod_keywordsField;
            }
            set {
                this.prod_keywordsField = value;
            }
        }
        
        /// <remarks/>
        public object prod_sales_gain {
            get {
                return this.prod_sales_gainField;
            }
            set {
                this.prod_sales_gainField = value;
            }
        }
        
        /// <remarks/>
        public string prod_link {
            get {
                return this.prod_linkField;
            }
            set {
                this.prod_linkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("option", IsNullable=false)]
        public productsItemOption[] info_options {
            get {
                return this.info_optionsField;
            }
            set {
                this.info_optionsField = value;
            }
        }
        
        /// <remarks/>
        public decimal prod_price_base {
            get {
                return this.prod_price_baseField;
            }
            set {
                this.prod_price_baseField = value;
            }
        }
        
        /// <remarks/>
        public decimal prod_price_net_base {
            get {
                return this.prod_price_net_baseField;
            }
            set {
                this.prod_price_net_baseField = value;
            }
        }
        
        /// <remarks/>
        public decimal prod_price_net {
            get {
                return this.prod_price_netField;
            }
            set {
                this.prod_price_netField = value;
            }
        }
        
        /// <remarks/>
        public string cat_path {
            get {
                return this.cat_pathField;
            }
            set {
                this.cat_pathField = value;
            }
        }
        
        /// <remarks/>
        public object allegro_auctions {
            get {
                return this.allegro_auctionsField;
            }
            set {
                this.allegro_auctionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("img", IsNullable=false)]
        public string[] prod_img {
            get {
                return this.prod_imgField;
            }
            set {
                this.prod_imgField = value;
            }
        }
    }
}
