/*
 * Maps an XML document whose root element is SkyShopAPI, read or written by XmlSerializer, into a
 * response_code and a list of product items. Each item element becomes a SkyShopAPIItem, whose
 * public properties map to child elements of the same names, and each cats_data child becomes a
 * SkyShopAPIItemCats_data. The classes only hold state: every property is a plain get and set over
 * its backing field with no checks, so the chosen value types alone decide which element text can
 * be parsed. On output, elements follow the order in which the properties are declared, not the
 * order of the fields.
 */
using System.Xml.Serialization;

namespace ixraLio.Eksport.Interface.Produkt.SkyShopNS.ProductDefinition
{
    /// <summary>
    /// AnonymousType keeps this class out of any named schema type, and the root attribute expects
    /// a SkyShopAPI element in no namespace, so a document whose root sits in a namespace does not
    /// match it.
    /// </summary>
    [XmlType(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class SkyShopAPI
    {

        /// <summary>
        /// short: response_code text must be a whole number from -32768 to 32767, or
        /// deserialization fails.
        /// </summary>
        private short response_codeField;

        /// <summary>
        /// Starts as null and nothing here creates an array, so check for null before iterating
        /// items.
        /// </summary>
        private SkyShopAPIItem[] itemField;

        public short response_code
        {
            get
            {
                return this.response_codeField;
            }
            set
            {
                this.response_codeField = value;
            }
        }

        /// <summary>
        /// XmlElement makes each item a direct repeated child of the root with no wrapping element;
        /// for example, three item elements give an array of three SkyShopAPIItem objects.
        /// </summary>
        [XmlElement("item")]
        public SkyShopAPIItem[] item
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
    }


    /// <summary>
    /// One product record. Properties without attributes become child elements named exactly as the
    /// property.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class SkyShopAPIItem
    {

        /// <summary>
        /// int: the product id element must hold whole-number text.
        /// </summary>
        private int prod_idField;

        /// <summary>
        /// Kept as a string, so the added value passes through as text in whatever format it
        /// arrives, with no date parsing.
        /// </summary>
        private string prod_addedField;

        /// <summary>
        /// decimal, so an amount such as 2.5 keeps its exact digits without binary rounding.
        /// </summary>
        private decimal prod_amountField;

        private string prod_unitField;

        /// <summary>
        /// decimal like prod_amount; nothing here applies this precision to the amount.
        /// </summary>
        private decimal prod_amount_precisionField;

        private decimal prod_boxamountField;

        /// <summary>
        /// A string rather than a number or bool, so any text, including an empty element, is
        /// accepted as is.
        /// </summary>
        private string prod_boxrestrictField;

        /// <summary>
        /// decimal: the price element must hold numeric text, and an empty element fails to parse.
        /// </summary>
        private decimal prod_priceField;

        /// <summary>
        /// A string, unlike prod_price, so an empty old-price element reads as an empty string
        /// where an empty price would fail.
        /// </summary>
        private string prod_oldpriceField;

        /// <summary>
        /// The currency is plain text here, not an id checked against any list.
        /// </summary>
        private string prod_currencyField;

        private string prod_statusField;

        private string prod_promo_endField;

        private string prod_img_srcField;

        private string prod_img_allegroField;

        /// <summary>
        /// byte: the element text must be an integer from 0 to 255.
        /// </summary>
        private byte prod_hiddenField;

        private string prod_symbolField;

        private string prod_barcodeField;

        private string prod_pkwiuField;

        private string prod_eanField;

        private string prod_isbnField;

        /// <summary>
        /// float keeps only about seven significant digits, so a weight of 1234.5678 can come back
        /// as 1234.568.
        /// </summary>
        private float prod_weightField;

        /// <summary>
        /// uint for views and, like prod_purchased, it cannot hold a negative number; such text
        /// fails to parse.
        /// </summary>
        private uint prod_viewsField;

        private uint prod_purchasedField;

        private string prod_salesField;

        /// <summary>
        /// decimal buy price, parsed by the same rule as prod_price.
        /// </summary>
        private decimal prod_buy_priceField;

        private string prod_name_auctions_plField;

        private string prod_compare_ignoreField;

        private string prod_allegro_default_pricelistField;

        private string prod_allegro_ignoreField;

        private string prod_allegro_earnField;

        /// <summary>
        /// prod_name_pl, prod_name and prd_name are three separate elements, each stored on its
        /// own; none is derived from another.
        /// </summary>
        private string prod_name_plField;

        private string prod_nameField;

        private string prd_nameField;

        /// <summary>
        /// Nullable, so a missing prod_tax_value element leaves null instead of 0, letting callers
        /// tell an absent value from a zero rate.
        /// </summary>
        private decimal? prod_tax_valueField;

        /// <summary>
        /// Filled from repeated cats_data children; see the cats_data property.
        /// </summary>
        private SkyShopAPIItemCats_data[] cats_dataField;

        /// <summary>
        /// The note, the long description and the five info fields are all free text, with no
        /// length or format rules here.
        /// </summary>
        private string prod_noteField;
        private string prod_desclong_plField;
        private string prod_info1_plField;
        private string prod_info2_plField;
        private string prod_info3_plField;
        private string prod_info4_plField;
        private string prod_info5_plField;
        /// <summary>
        /// Declared last among the fields, but its property sits between prod_purchased and
        /// prod_sales, and that property position is what decides where prod_symbol_int is written.
        /// </summary>
        private string prod_symbol_intField;

        public int prod_id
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

        public string prod_added
        {
            get
            {
                return this.prod_addedField;
            }
            set
            {
                this.prod_addedField = value;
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

        public string prod_unit
        {
            get
            {
                return this.prod_unitField;
            }
            set
            {
                this.prod_unitField = value;
            }
        }

        public decimal prod_amount_precision
        {
            get
            {
                return this.prod_amount_precisionField;
            }
            set
            {
                this.prod_amount_precisionField = value;
            }
        }

        public decimal prod_boxamount
        {
            get
            {
                return this.prod_boxamountField;
            }
            set
            {
                this.prod_boxamountField = value;
            }
        }

        public string prod_boxrestrict
        {
            get
            {
                return this.prod_boxrestrictField;
            }
            set
            {
                this.prod_boxrestrictField = value;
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

        public string prod_currency
        {
            get
            {
                return this.prod_currencyField;
            }
            set
            {
                this.prod_currencyField = value;
            }
        }

        public string prod_status
        {
            get
            {
                return this.prod_statusField;
            }
            set
            {
                this.prod_statusField = value;
            }
        }

        public string prod_promo_end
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

        public string prod_img_allegro
        {
            get
            {
                return this.prod_img_allegroField;
            }
            set
            {
                this.prod_img_allegroField = value;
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

        public string prod_barcode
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

        public string prod_pkwiu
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

        public string prod_isbn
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

        public float prod_weight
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

        public uint prod_views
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

        public uint prod_purchased
        {
            get
            {
                return this.prod_purchasedField;
            }
            set
            {
                this.prod_purchasedField = value;
            }
        }

        /// <summary>
        /// Declared here, so on serialization this element comes after prod_purchased and before
        /// prod_sales.
        /// </summary>
        public string prod_symbol_int
        {
            get
            {
                return this.prod_symbol_intField;
            }
            set
            {
                this.prod_symbol_intField = value;
            }
        }

        public string prod_sales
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

        public string prod_name_auctions_pl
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

        public string prod_compare_ignore
        {
            get
            {
                return this.prod_compare_ignoreField;
            }
            set
            {
                this.prod_compare_ignoreField = value;
            }
        }

        public string prod_allegro_default_pricelist
        {
            get
            {
                return this.prod_allegro_default_pricelistField;
            }
            set
            {
                this.prod_allegro_default_pricelistField = value;
            }
        }

        public string prod_allegro_ignore
        {
            get
            {
                return this.prod_allegro_ignoreField;
            }
            set
            {
                this.prod_allegro_ignoreField = value;
            }
        }

        public string prod_allegro_earn
        {
            get
            {
                return this.prod_allegro_earnField;
            }
            set
            {
                this.prod_allegro_earnField = value;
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

        public string prod_name
        {
            get
            {
                return this.prod_nameField;
            }
            set
            {
                this.prod_nameField = value;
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

        /// <summary>
        /// Backed by the nullable field, so reading it needs a HasValue check before use as a
        /// number.
        /// </summary>
        public decimal? prod_tax_value
        {
            get
            {
                return this.prod_tax_valueField;
            }
            set
            {
                this.prod_tax_valueField = value;
            }
        }

        /// <summary>
        /// Each category is a repeated cats_data element directly inside item with no list wrapper;
        /// two categories give two sibling cats_data elements and an array of two.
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

        public string prod_note
        {
            get
            {
                return this.prod_noteField;
            }
            set
            {
                this.prod_noteField = value;
            }
        }

        public string prod_desclong_pl
        {
            get
            {
                return this.prod_desclong_plField;
            }
            set
            {
                this.prod_desclong_plField = value;
            }
        }

        public string prod_info1_pl
        {
            get
            {
                return this.prod_info1_plField;
            }
            set
            {
                this.prod_info1_plField = value;
            }
        }

        public string prod_info2_pl
        {
            get
            {
                return this.prod_info2_plField;
            }
            set
            {
                this.prod_info2_plField = value;
            }
        }

        public string prod_info3_pl
        {
            get
            {
                return this.prod_info3_plField;
            }
            set
            {
                this.prod_info3_plField = value;
            }
        }

        public string prod_info4_pl
        {
            get
            {
                return this.prod_info4_plField;
            }
            set
            {
                this.prod_info4_plField = value;
            }
        }

        public string prod_info5_pl
        {
            get
            {
                return this.prod_info5_plField;
            }
            set
            {
                this.prod_info5_plField = value;
            }
        }
    }

    /// <summary>
    /// A category entry within an item: id, display name and path, each a child element. A class
    /// with the same name and shape exists in the ProductExportDefinition namespace, and the two
    /// are distinct types, not interchangeable.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class SkyShopAPIItemCats_data
    {

        private int cat_idField;

        private string cat_nameField;

        private string cat_pathField;

        /// <summary>
        /// Must be whole-number text to deserialize.
        /// </summary>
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

        /// <summary>
        /// The path is held as one string; nothing here splits it into segments.
        /// </summary>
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
