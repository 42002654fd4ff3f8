/*
 * Models a product export document for XmlSerializer: a products root element with version and
 * date attributes and one repeated item element per product. Each productsItem maps child elements
 * to properties of the same names, and its arrays take three forms: repeated cats_data children
 * directly under item, and the wrapped lists info_options, options and prod_img, whose children
 * are named option, options and img. Promotion start and end dates are nullable and paired with
 * Specified properties, so an unset date is left out of the output rather than written empty.
 * Several fields share names with SkyShopAPIItem in ProductDefinition but use different types,
 * such as prod_id, prod_weight and prod_views.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Interface.Produkt.SkyShopNS.ProductExportDefinition
{
    /// <summary>
    /// The root element is products in no namespace; AnonymousType keeps the class out of named
    /// schema types.
    /// </summary>
    [XmlType(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class products
    {

        /// <summary>
        /// Null until items are assigned; each entry is written as one item element.
        /// </summary>
        private productsItem[] itemField;

        /// <summary>
        /// byte: the version attribute can only be 0 to 255.
        /// </summary>
        private byte versionField;

        /// <summary>
        /// A plain string attribute, written exactly as set, with no date formatting applied.
        /// </summary>
        private string dateField;

        /// <summary>
        /// XmlElement places items as direct children of products with no wrapper element.
        /// </summary>
        [XmlElement("item")]
        public productsItem[] item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        /// <summary>
        /// Written as an attribute on the products element, not as a child element.
        /// </summary>
        [XmlAttribute()]
        public byte version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        [XmlAttribute()]
        public string date
        {
            get
            {
                return this.dateField;
            }
            set
            {
                this.dateField = value;
            }
        }
    }

    /// <summary>
    /// One exported product. Properties without attributes become child elements named after the
    /// property, in declaration order.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class productsItem
    {

        /// <summary>
        /// A string here, unlike the int prod_id on SkyShopAPIItem, so the id passes through as
        /// text.
        /// </summary>
        private string prod_idField;

        private string prod_img_srcField;

        private decimal prod_priceField;

        /// <summary>
        /// decimal, so fractional text parses here.
        /// </summary>
        private decimal prod_tax_idField;

        /// <summary>
        /// Uses the SkyShopAPIItemCats_data declared in this namespace, not the class in
        /// ProductDefinition.
        /// </summary>
        private SkyShopAPIItemCats_data[] cats_dataField;

        /// <summary>
        /// byte: the tax percent must be a whole number from 0 to 255, so 23 fits but 5.5 does not.
        /// </summary>
        private byte taxpercentField;

        /// <summary>
        /// A string, so an old price can be empty or any text, unlike the decimal prod_price.
        /// </summary>
        private string prod_oldpriceField;

        /// <summary>
        /// prod_buy_price and prod_buy_price_net are two decimals set on their own; nothing here
        /// computes one from the other.
        /// </summary>
        private decimal prod_buy_priceField;

        private decimal prod_buy_price_netField;

        private decimal prod_amountField;

        /// <summary>
        /// byte flag, limited to 0 to 255.
        /// </summary>
        private byte prod_hiddenField;

        private string prod_symbolField;

        /// <summary>
        /// decimal here, where SkyShopAPIItem uses float, so a weight keeps its exact digits.
        /// </summary>
        private decimal prod_weightField;

        private string prd_nameField;

        /// <summary>
        /// Typed as object, like prod_isbn, prod_barcode, prod_sales, prod_name_auctions_pl,
        /// prod_ship_days_pl and prod_shortdesc_pl: the member takes any value, and the serializer
        /// picks the XML form from its runtime type.
        /// </summary>
        private object prod_pkwiuField;

        private string prod_eanField;

        private object prod_isbnField;

        private object prod_barcodeField;

        private object prod_salesField;

        /// <summary>
        /// byte, so view counts above 255 cannot be held here, though SkyShopAPIItem uses uint for
        /// the same name.
        /// </summary>
        private byte prod_viewsField;

        private string prod_name_plField;

        private object prod_name_auctions_plField;

        private object prod_ship_days_plField;

        private string prod_desc_plField;

        private object prod_shortdesc_plField;

        /// <summary>
        /// A flat category path string on the item itself, alongside the cat_path that each
        /// cats_data entry carries.
        /// </summary>
        private string cat_pathField;

        /// <summary>
        /// Written through the info_options property as a wrapped list of option elements.
        /// </summary>
        private productsItemOption[] info_optionsField;

        /// <summary>
        /// Written through the options property as a wrapped list whose children are also named
        /// options.
        /// </summary>
        private productsItemOptions[] optionsField;

        private string[] prod_imgField;

        /// <summary>
        /// Nullable dates: null makes the matching Specified property return false, so the element
        /// is skipped on output.
        /// </summary>
        private DateTime? prod_promo_endField;

        private DateTime? prod_promo_startField;

        public string prod_id
        {
            get
            {
                return this.prod_idField;
            }
            set
            {
                this.prod_idField = value;
            }
        }

        public string prod_img_src
        {
            get
            {
                return this.prod_img_srcField;
            }
            set
            {
                this.prod_img_srcField = value;
            }
        }

        public decimal prod_price
        {
            get
            {
                return this.prod_priceField;
            }
            set
            {
                this.prod_priceField = value;
            }
        }

        public decimal prod_tax_id
        {
            get
            {
                return this.prod_tax_idField;
            }
            set
            {
                this.prod_tax_idField = value;
            }
        }

        /// <summary>
        /// Repeated cats_data children directly inside item, with no wrapper; an empty or null
        /// array writes none.
        /// </summary>
        [XmlElement("cats_data")]
        public SkyShopAPIItemCats_data[] cats_data
        {
            get
            {
                return this.cats_dataField;
            }
            set
            {
                this.cats_dataField = value;
            }
        }


        public byte taxpercent
        {
            get
            {
                return this.taxpercentField;
            }
            set
            {
                this.taxpercentField = value;
            }
        }

        public string prod_oldprice
        {
            get
            {
                return this.prod_oldpriceField;
            }
            set
            {
                this.prod_oldpriceField = value;
            }
        }

        public decimal prod_buy_price
        {
            get
            {
                return this.prod_buy_priceField;
            }
            set
            {
                this.prod_buy_priceField = value;
            }
        }

        public decimal prod_buy_price_net
        {
            get
            {
                return this.prod_buy_price_netField;
            }
            set
            {
                this.prod_buy_price_netField = value;
            }
        }

        public decimal prod_amount
        {
            get
            {
                return this.prod_amountField;
            }
            set
            {
                this.prod_amountField = value;
            }
        }

        public byte prod_hidden
        {
            get
            {
                return this.prod_hiddenField;
            }
            set
            {
                this.prod_hiddenField = value;
            }
        }

        public string prod_symbol
        {
            get
            {
                return this.prod_symbolField;
            }
            set
            {
                this.prod_symbolField = value;
            }
        }

        public decimal prod_weight
        {
            get
            {
                return this.prod_weightField;
            }
            set
            {
                this.prod_weightField = value;
            }
        }

        public string prd_name
        {
            get
            {
                return this.prd_nameField;
            }
            set
            {
                this.prd_nameField = value;
            }
        }

        public object prod_pkwiu
        {
            get
            {
                return this.prod_pkwiuField;
            }
            set
            {
                this.prod_pkwiuField = value;
            }
        }

        public string prod_ean
        {
            get
            {
                return this.prod_eanField;
            }
            set
            {
                this.prod_eanField = value;
            }
        }

        public object prod_isbn
        {
            get
            {
                return this.prod_isbnField;
            }
            set
            {
                this.prod_isbnField = value;
            }
        }

        public object prod_barcode
        {
            get
            {
                return this.prod_barcodeField;
            }
            set
            {
                this.prod_barcodeField = value;
            }
        }

        public object prod_sales
        {
            get
            {
                return this.prod_salesField;
            }
            set
            {
                this.prod_salesField = value;
            }
        }

        public byte prod_views
        {
            get
            {
                return this.prod_viewsField;
            }
            set
            {
                this.prod_viewsField = value;
            }
        }

        public string prod_name_pl
        {
            get
            {
                return this.prod_name_plField;
            }
            set
            {
                this.prod_name_plField = value;
            }
        }

        public object prod_name_auctions_pl
        {
            get
            {
                return this.prod_name_auctions_plField;
            }
            set
            {
                this.prod_name_auctions_plField = value;
            }
        }

        public object prod_ship_days_pl
        {
            get
            {
                return this.prod_ship_days_plField;
            }
            set
            {
                this.prod_ship_days_plField = value;
            }
        }

        public string prod_desc_pl
        {
            get
            {
                return this.prod_desc_plField;
            }
            set
            {
                this.prod_desc_plField = value;
            }
        }

        public object prod_shortdesc_pl
        {
            get
            {
                return this.prod_shortdesc_plField;
            }
            set
            {
                this.prod_shortdesc_plField = value;
            }
        }

        public string cat_path
        {
            get
            {
                return this.cat_pathField;
            }
            set
            {
                this.cat_pathField = value;
            }
        }

        /// <summary>
        /// A wrapped list: one info_options element holding an option child per entry, each with
        /// name, remote_id and type attributes and Value as its text.
        /// </summary>
        [XmlArrayItemAttribute("option", IsNullable = false)]
        public productsItemOption[] info_options
        {
            get
            {
                return this.info_optionsField;
            }
            set
            {
                this.info_optionsField = value;
            }
        }

        /// <summary>
        /// A wrapped list whose children are also named options, so the output nests options
        /// elements inside an options element; each inner one carries amount, ean and symbol
        /// attributes and its own option children.
        /// </summary>
        [XmlArrayItemAttribute("options", IsNullable = false)]
        public productsItemOptions[] options
        {
            get
            {
                return this.optionsField;
            }
            set
            {
                this.optionsField = value;
            }
        }

        /// <summary>
        /// A wrapped list: one prod_img element holding an img element per string, so two strings
        /// give two img children.
        /// </summary>
        [XmlArrayItemAttribute("img", IsNullable = false)]
        public string[] prod_img
        {
            get
            {
                return this.prod_imgField;
            }
            set
            {
                this.prod_imgField = value;
            }
        }

        /// <summary>
        /// When set, the value is written in the XML dateTime format.
        /// </summary>
        [XmlElementAttribute("prod_promo_end")]
        public DateTime? prod_promo_end
        {
            get
            {
                return this.prod_promo_endField;
            }
            set
            {
                this.prod_promo_endField = value;
            }
        }

        /// <summary>
        /// Follows the XmlSerializer Specified convention: when this returns false, prod_promo_end
        /// is omitted. XmlIgnore keeps the flag itself out of the XML, and with no setter it is
        /// derived only from the date.
        /// </summary>
        [XmlIgnore]
        public bool prod_promo_endSpecified
        {
            get
            {
                return this.prod_promo_end != null;
            }
        }

        [XmlElementAttribute("prod_promo_start")]
        public DateTime? prod_promo_start
        {
            get
            {
                return this.prod_promo_startField;
            }
            set
            {
                this.prod_promo_startField = value;
            }
        }

        /// <summary>
        /// Same rule for prod_promo_start: the element is present only when a start date is set.
        /// </summary>
        [XmlIgnore]
        public bool prod_promo_startSpecified
        {
            get
            {
                return this.prod_promo_start != null;
            }
        }
    }

    /// <summary>
    /// One info option: name, remote_id and type become attributes, and Value becomes the element
    /// text.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class productsItemOption
    {
        private string nameField;

        private string valueField;

        private int remote_idField;

        private string typeField;

        [XmlAttributeAttribute()]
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
        /// XmlText writes Value as the text content of the option element rather than as a child
        /// element.
        /// </summary>
        [XmlTextAttribute()]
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

        /// <summary>
        /// An int attribute with no Specified partner, unlike the nullable dates, so 0 is still
        /// written.
        /// </summary>
        [XmlAttributeAttribute()]
        public int remote_id
        {
            get
            {
                return this.remote_idField;
            }
            set
            {
                this.remote_idField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }
    }

    /// <summary>
    /// One entry of the options list: amount, ean and symbol as attributes, plus repeated option
    /// children.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class productsItemOptions
    {

        /// <summary>
        /// Repeated option elements directly inside this entry, with no wrapper.
        /// </summary>
        private productsItemOptionsOption[] optionField;

        private int amountField;

        private string eanField;

        private string symbolField;

        [XmlElement("option")]
        public productsItemOptionsOption[] option
        {
            get
            {
                return this.optionField;
            }
            set
            {
                this.optionField = value;
            }
        }

        /// <summary>
        /// int: the amount attribute must be whole-number text.
        /// </summary>
        [XmlAttributeAttribute()]
        public int amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                this.amountField = value;
            }
        }

        [XmlAttributeAttribute()]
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

        [XmlAttributeAttribute()]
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
    }

    /// <summary>
    /// A name attribute with a text value, the same layout as productsItemOption but without
    /// remote_id or type.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class productsItemOptionsOption
    {

        private string nameField;

        private string valueField;

        [XmlAttributeAttribute()]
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
        /// XmlText: Value is the element text, so an option named colour with text red reads back
        /// with Value red.
        /// </summary>
        [XmlTextAttribute()]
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
    /// Same shape as the class of this name in ProductDefinition but a separate type in this
    /// namespace; productsItem.cats_data uses this one.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class SkyShopAPIItemCats_data
    {

        private int cat_idField;

        private string cat_nameField;

        private string cat_pathField;

        public int cat_id
        {
            get
            {
                return this.cat_idField;
            }
            set
            {
                this.cat_idField = value;
            }
        }

        public string cat_name
        {
            get
            {
                return this.cat_nameField;
            }
            set
            {
                this.cat_nameField = value;
            }
        }

        public string cat_path
        {
            get
            {
                return this.cat_pathField;
            }
            set
            {
                this.cat_pathField = value;
            }
        }
    }


}
