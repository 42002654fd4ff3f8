/*
 * Maps the XML of group records for XmlSerializer, in the form
 * <prestashop><groups><group>…</group></groups></prestashop>. Each prestashopGroup carries an id,
 * a reduction, two display settings kept as text, timestamps and a list of per-language names.
 */
namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Groups
{

    [System.Reflection.Obfuscation]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class prestashop
    {

        /// <summary>
        /// Null on a new instance; assign a list before adding groups.
        /// </summary>
        private System.Collections.Generic.List<prestashopGroup> groupsField;

        [System.Xml.Serialization.XmlArrayItemAttribute("group", IsNullable = false)]
        public System.Collections.Generic.List<prestashopGroup> groups
        {
            get
            {
                return this.groupsField;
            }
            set
            {
                this.groupsField = value;
            }
        }
    }


    /// <summary>
    /// Property names are the element names on the wire, so they must match the service's field
    /// names letter for letter.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class prestashopGroup
    {

        /// <summary>
        /// A plain int, so a missing &lt;id&gt; leaves 0. An empty &lt;id/&gt; cannot be parsed as
        /// a number, and reading it fails.
        /// </summary>
        private int idField;

        /// <summary>
        /// Decimals are read and written in culture-independent form with a dot separator, so 12.50
        /// stays "12.50" under any locale.
        /// </summary>
        private decimal reductionField;

        /// <summary>
        /// These flags are text, so any value the service sends is kept as is.
        /// </summary>
        private string price_display_methodField;

        private string show_pricesField;

        private string date_addField;

        private string date_updField;

        private System.Collections.Generic.List<prestashopGroupLanguage> nameField;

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

        public decimal reduction
        {
            get
            {
                return this.reductionField;
            }
            set
            {
                this.reductionField = value;
            }
        }

        public string price_display_method
        {
            get
            {
                return this.price_display_methodField;
            }
            set
            {
                this.price_display_methodField = value;
            }
        }

        public string show_prices
        {
            get
            {
                return this.show_pricesField;
            }
            set
            {
                this.show_pricesField = value;
            }
        }

        public string date_add
        {
            get
            {
                return this.date_addField;
            }
            set
            {
                this.date_addField = value;
            }
        }

        public string date_upd
        {
            get
            {
                return this.date_updField;
            }
            set
            {
                this.date_updField = value;
            }
        }

        /// <summary>
        /// Names are wrapped as &lt;name&gt;&lt;language&gt;…&lt;/language&gt;&lt;/name&gt;, one
        /// language element per list entry.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("language", IsNullable = false)]
        public System.Collections.Generic.List<prestashopGroupLanguage> name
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
    }
}
