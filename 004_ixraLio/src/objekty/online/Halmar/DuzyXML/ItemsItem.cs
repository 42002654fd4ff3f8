/*
 * Binds one Item of the full XML feed. Codes, names, descriptions, categories and images are read
 * as text, while weights and price are parsed as decimals during deserialization. A missing
 * decimal element leaves 0, so a zero weight or price may simply mean the element was absent. The
 * nested arrays for pictures, packages and transport costs each use a wrapper element with fixed
 * child names and stay null when the wrapper is absent.
 */
namespace ixraLio.objekty.online.Halmar.DuzyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ItemsItem
    {

        private string eanField;

        /// <summary>
        /// ean_GTIN is paired with ean_GTINFieldSpecified through ean_GTINSpecified. This lets the
        /// serializer record whether the element was present, separately from the ean element.
        /// </summary>
        private string ean_GTINField;

        private bool ean_GTINFieldSpecified;

        private string codeField;

        private string nameField;

        private string descriptionField;

        /// <summary>
        /// nett_weight and gros_weight must use a period as the decimal separator. For example,
        /// "1.5" parses, but "1,5" aborts deserialization of the file.
        /// </summary>
        private decimal nett_weightField;

        private decimal gros_weightField;

        /// <summary>
        /// picture is a single image address, separate from the pictures and pictures_small lists.
        /// </summary>
        private string pictureField;

        private string[] picturesField;

        private string[] pictures_smallField;

        private string categoryField;

        private ItemsItemPack[] packageField;

        private decimal priceField;

        private string price_currencyField;

        private string withdrawnField;

        private ItemsItemItem[] transport_costsField;

        private string origin_countryField;

        private string pcnField;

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

        public string ean_GTIN
        {
            get
            {
                return this.ean_GTINField;
            }
            set
            {
                this.ean_GTINField = value;
            }
        }

        /// <summary>
        /// The reader sets this flag to true when an ean_GTIN element was present. When writing,
        /// ean_GTIN is emitted only if the flag is true. XmlIgnore keeps the flag itself out of the
        /// XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ean_GTINSpecified
        {
            get
            {
                return this.ean_GTINFieldSpecified;
            }
            set
            {
                this.ean_GTINFieldSpecified = value;
            }
        }

        public string code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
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

        public decimal nett_weight
        {
            get
            {
                return this.nett_weightField;
            }
            set
            {
                this.nett_weightField = value;
            }
        }

        public decimal gros_weight
        {
            get
            {
                return this.gros_weightField;
            }
            set
            {
                this.gros_weightField = value;
            }
        }

        public string picture
        {
            get
            {
                return this.pictureField;
            }
            set
            {
                this.pictureField = value;
            }
        }

        /// <summary>
        /// pictures and pictures_small both contain picture children. They are told apart only by
        /// their wrapper element, so each wrapper fills only its own array.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("picture", IsNullable = false)]
        public string[] pictures
        {
            get
            {
                return this.picturesField;
            }
            set
            {
                this.picturesField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("picture", IsNullable = false)]
        public string[] pictures_small
        {
            get
            {
                return this.pictures_smallField;
            }
            set
            {
                this.pictures_smallField = value;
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
        /// The package wrapper holds pack children. Each pack is one ItemsItemPack with its own
        /// dimensions and ean.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("pack", IsNullable = false)]
        public ItemsItemPack[] package
        {
            get
            {
                return this.packageField;
            }
            set
            {
                this.packageField = value;
            }
        }

        /// <summary>
        /// price is a decimal parsed in XML Schema form, and its currency is read separately as
        /// text from price_currency. No conversion between the two happens here.
        /// </summary>
        public decimal price
        {
            get
            {
                return this.priceField;
            }
            set
            {
                this.priceField = value;
            }
        }

        public string price_currency
        {
            get
            {
                return this.price_currencyField;
            }
            set
            {
                this.price_currencyField = value;
            }
        }

        /// <summary>
        /// withdrawn is kept as a string, not a bool, so whatever marker the feed uses is passed
        /// through for the caller to interpret.
        /// </summary>
        public string withdrawn
        {
            get
            {
                return this.withdrawnField;
            }
            set
            {
                this.withdrawnField = value;
            }
        }

        /// <summary>
        /// The transport_costs wrapper holds item children. Each one becomes an ItemsItemItem
        /// pairing a quantity with a cost.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable = false)]
        public ItemsItemItem[] transport_costs
        {
            get
            {
                return this.transport_costsField;
            }
            set
            {
                this.transport_costsField = value;
            }
        }

        /// <summary>
        /// origin_country and pcn are stored as the raw text of their elements.
        /// </summary>
        public string origin_country
        {
            get
            {
                return this.origin_countryField;
            }
            set
            {
                this.origin_countryField = value;
            }
        }

        public string pcn
        {
            get
            {
                return this.pcnField;
            }
            set
            {
                this.pcnField = value;
            }
        }
    }
}
