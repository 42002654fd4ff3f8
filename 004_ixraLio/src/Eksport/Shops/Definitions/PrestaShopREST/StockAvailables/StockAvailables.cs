/*
 * Describes the XML layout of stock-availability records for XmlSerializer. prestashop expects the
 * records wrapped as
 * <prestashop><stock_availables><stock_available>…</stock_available></stock_availables></prestashop>.
 * prestashopSendStockAvailables writes them flat under the root. Each record holds a text id,
 * three references mapped by their own types, a shop group as text, an integer quantity and two
 * text settings.
 */
namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.StockAvailables
{
    [System.Reflection.Obfuscation]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class prestashop
    {
        /// <summary>
        /// Null on a new instance; assign a list before adding records.
        /// </summary>
        private System.Collections.Generic.List<prestashopStock_available> stock_availablesField;

        [System.Xml.Serialization.XmlArrayItemAttribute("stock_available", IsNullable = false)]
        public System.Collections.Generic.List<prestashopStock_available> stock_availables
        {
            get
            {
                return this.stock_availablesField;
            }
            set
            {
                this.stock_availablesField = value;
            }
        }
    }


    /// <summary>
    /// Root that writes records flat. ElementName makes it &lt;prestashop&gt; with one
    /// stock_available child per item and no wrapper.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false, ElementName = "prestashop")]
    public class prestashopSendStockAvailables
    {
        /// <summary>
        /// Starts empty, so items can be added straight away; an empty list writes a root with no
        /// children.
        /// </summary>
        private System.Collections.Generic.List<prestashopStock_available> stock_availableField = new System.Collections.Generic.List<prestashopStock_available>();
        [System.Xml.Serialization.XmlElementAttribute("stock_available")]
        public System.Collections.Generic.List<prestashopStock_available> stock_available
        {
            get
            {
                return this.stock_availableField;
            }
            set
            {
                this.stock_availableField = value;
            }
        }
    }


    /// <summary>
    /// One stock record. Property names are the element names on the wire.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class prestashopStock_available
    {
        /// <summary>
        /// The id is a string here, so an empty id element reads as an empty string instead of
        /// failing, and a null id is simply not written.
        /// </summary>
        private string idField;

        /// <summary>
        /// The product, combination and shop references are separate types, so their inner layout
        /// comes from those types' own mappings.
        /// </summary>
        private prestashopStock_availableId_product id_productField;

        private prestashopStock_availableId_product_attribute id_product_attributeField;

        private prestashopStock_availableId_shop id_shopField;

        private string id_shop_groupField;

        /// <summary>
        /// A plain int, so it is always written, even as 0. An empty element fails on read, and
        /// negative numbers pass through unchanged.
        /// </summary>
        private int quantityField;

        /// <summary>
        /// Both settings stay as text, so the service's values round-trip as given.
        /// </summary>
        private string depends_on_stockField;

        private string out_of_stockField;

        public string id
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

        public prestashopStock_availableId_product id_product
        {
            get
            {
                return this.id_productField;
            }
            set
            {
                this.id_productField = value;
            }
        }

        public prestashopStock_availableId_product_attribute id_product_attribute
        {
            get
            {
                return this.id_product_attributeField;
            }
            set
            {
                this.id_product_attributeField = value;
            }
        }

        public prestashopStock_availableId_shop id_shop
        {
            get
            {
                return this.id_shopField;
            }
            set
            {
                this.id_shopField = value;
            }
        }

        public string id_shop_group
        {
            get
            {
                return this.id_shop_groupField;
            }
            set
            {
                this.id_shop_groupField = value;
            }
        }

        public int quantity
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

        public string depends_on_stock
        {
            get
            {
                return this.depends_on_stockField;
            }
            set
            {
                this.depends_on_stockField = value;
            }
        }

        public string out_of_stock
        {
            get
            {
                return this.out_of_stockField;
            }
            set
            {
                this.out_of_stockField = value;
            }
        }
    }

}
