/*
 * Describes one product record of a product XML feed as a plain data class for XmlSerializer. When
 * the feed is deserialized, XmlSerializer fills each public property from the child element of the
 * same name. Every property is a bare getter and setter over a private field, with no checks or
 * conversion, so the declared types set all parsing rules. Numeric properties are parsed strictly,
 * string properties take any text, and object properties keep their content unparsed. The
 * anonymous-type marker maps the class to an element whose type is declared inline in the schema
 * rather than by name.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.EcoTrade.DuzyXML
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsItem
    {

        /// <summary>
        /// Feed element names must match property names exactly, including case and underscores. An
        /// element spelled differently is ignored, and the property keeps its default.
        /// </summary>
        private string prod_nameField;

        /// <summary>
        /// prod_id is an int, so the element must hold a whole number in invariant format. A value
        /// such as "12.0" or an empty element makes Deserialize throw for the whole document, while
        /// a missing element leaves 0.
        /// </summary>
        private int prod_idField;

        /// <summary>
        /// Decimal properties are read with invariant rules, so "19.99" parses but "19,99" makes
        /// deserialization fail. A product without this element keeps 0, which looks the same as a
        /// real zero price.
        /// </summary>
        private decimal prod_priceField;

        /// <summary>
        /// Kept as text, so the value passes on exactly as the feed writes it, and any numeric use
        /// must parse it first.
        /// </summary>
        private string prod_boxamountField;

        /// <summary>
        /// Tax id and tax percent are both decimal, with no scaling here: a feed value of "23"
        /// arrives as 23, not 0.23.
        /// </summary>
        private decimal prod_tax_idField;

        private decimal taxpercentField;

        /// <summary>
        /// The old price is a string while prod_price is decimal. An empty or comma-formatted old
        /// price therefore does not break deserialization and arrives as "" or as the raw text.
        /// </summary>
        private string prod_oldpriceField;

        /// <summary>
        /// prod_amount is decimal rather than int, so a fractional quantity such as "2.5" is
        /// accepted.
        /// </summary>
        private decimal prod_amountField;

        private string prod_unitField;

        private string prod_hiddenField;

        /// <summary>
        /// Both hidden flags are strings, not booleans, so text such as "1" or "true" is kept as
        /// written, and the reader decides what counts as set.
        /// </summary>
        private string prod_search_hiddenField;

        private string prod_symbolField;

        private string prod_weightField;

        /// <summary>
        /// prd_name is a separate element from prod_name. Each is filled on its own, and neither
        /// falls back to the other when missing.
        /// </summary>
        private string prd_nameField;

        /// <summary>
        /// Object-typed properties receive what XmlSerializer builds for untyped content, usually
        /// an array of XmlNode, or null when the element is absent. Read them by inspecting those
        /// nodes, not by casting to string.
        /// </summary>
        private object prod_override_by_stockField;

        private string prod_pkwiuField;

        /// <summary>
        /// EAN, barcode and the code above are strings, so leading zeros such as in "0123" are kept
        /// exactly.
        /// </summary>
        private string prod_eanField;

        private object prod_isbnField;

        private string prod_barcodeField;

        private object prod_gtuField;

        /// <summary>
        /// Shipping time is free text, with no unit or format imposed here.
        /// </summary>
        private string prod_shipping_timeField;

        private object prod_dimensionsField;

        /// <summary>
        /// Text arrives after XML unescaping, so an escaped "&amp;lt;p&amp;gt;" in the feed comes
        /// through as "&lt;p&gt;".
        /// </summary>
        private string prod_descField;

        private string prod_shortdescField;

        /// <summary>
        /// The five info fields and the note are object-typed like those above, so their content
        /// also stays unparsed.
        /// </summary>
        private object prod_info1Field;

        private object prod_info2Field;

        private object prod_info3Field;

        private object prod_info4Field;

        private object prod_info5Field;

        private object prod_noteField;

        /// <summary>
        /// The link is plain text and is not checked as a URI here.
        /// </summary>
        private string prod_linkField;

        /// <summary>
        /// The base, net-base and net prices are stored separately from prod_price. Nothing here
        /// derives one from another, so each is 0 whenever its element is missing.
        /// </summary>
        private decimal prod_price_baseField;

        private decimal prod_price_net_baseField;

        private decimal prod_price_netField;

        /// <summary>
        /// The category path is a single string, with any level separators left as the feed writes
        /// them.
        /// </summary>
        private string cat_pathField;

        /// <summary>
        /// min_price_30d is decimal and stays 0 when the feed omits it.
        /// </summary>
        private decimal min_price_30dField;

        /// <summary>
        /// Filled from repeated img children inside a prod_img element: two img elements give a
        /// two-item array in document order. With no prod_img element the array stays null, so
        /// check for null before iterating.
        /// </summary>
        private string[] prod_imgField;

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        public string prod_boxamount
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

        /// <remarks/>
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

        /// <remarks/>
        public decimal taxpercent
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        public string prod_hidden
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

        /// <remarks/>
        public string prod_search_hidden
        {
            get
            {
                return this.prod_search_hiddenField;
            }
            set
            {
                this.prod_search_hiddenField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        public string prod_weight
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

        /// <remarks/>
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

        /// <remarks/>
        public object prod_override_by_stock
        {
            get
            {
                return this.prod_override_by_stockField;
            }
            set
            {
                this.prod_override_by_stockField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        public object prod_gtu
        {
            get
            {
                return this.prod_gtuField;
            }
            set
            {
                this.prod_gtuField = value;
            }
        }

        /// <remarks/>
        public string prod_shipping_time
        {
            get
            {
                return this.prod_shipping_timeField;
            }
            set
            {
                this.prod_shipping_timeField = value;
            }
        }

        /// <remarks/>
        public object prod_dimensions
        {
            get
            {
                return this.prod_dimensionsField;
            }
            set
            {
                this.prod_dimensionsField = value;
            }
        }

        /// <remarks/>
        public string prod_desc
        {
            get
            {
                return this.prod_descField;
            }
            set
            {
                this.prod_descField = value;
            }
        }

        /// <remarks/>
        public string prod_shortdesc
        {
            get
            {
                return this.prod_shortdescField;
            }
            set
            {
                this.prod_shortdescField = value;
            }
        }

        /// <remarks/>
        public object prod_info1
        {
            get
            {
                return this.prod_info1Field;
            }
            set
            {
                this.prod_info1Field = value;
            }
        }

        /// <remarks/>
        public object prod_info2
        {
            get
            {
                return this.prod_info2Field;
            }
            set
            {
                this.prod_info2Field = value;
            }
        }

        /// <remarks/>
        public object prod_info3
        {
            get
            {
                return this.prod_info3Field;
            }
            set
            {
                this.prod_info3Field = value;
            }
        }

        /// <remarks/>
        public object prod_info4
        {
            get
            {
                return this.prod_info4Field;
            }
            set
            {
                this.prod_info4Field = value;
            }
        }

        /// <remarks/>
        public object prod_info5
        {
            get
            {
                return this.prod_info5Field;
            }
            set
            {
                this.prod_info5Field = value;
            }
        }

        /// <remarks/>
        public object prod_note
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

        /// <remarks/>
        public string prod_link
        {
            get
            {
                return this.prod_linkField;
            }
            set
            {
                this.prod_linkField = value;
            }
        }

        /// <remarks/>
        public decimal prod_price_base
        {
            get
            {
                return this.prod_price_baseField;
            }
            set
            {
                this.prod_price_baseField = value;
            }
        }

        /// <remarks/>
        public decimal prod_price_net_base
        {
            get
            {
                return this.prod_price_net_baseField;
            }
            set
            {
                this.prod_price_net_baseField = value;
            }
        }

        /// <remarks/>
        public decimal prod_price_net
        {
            get
            {
                return this.prod_price_netField;
            }
            set
            {
                this.prod_price_netField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        public decimal min_price_30d
        {
            get
            {
                return this.min_price_30dField;
            }
            set
            {
                this.min_price_30dField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("img", IsNullable = false)]
        public string[] prod_img
        {
            // The attribute above names each array entry img. IsNullable false means null entries
            // are left out on serialization rather than written as nil elements.
            get
            {
                return this.prod_imgField;
            }
            set
            {
                this.prod_imgField = value;
            }
        }
    }
}
