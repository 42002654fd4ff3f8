/*
 * XmlSerializer mapping for one entry of the Habio product feed. Most values are plain strings
 * bound by element name. price and suggested_selling_price are parsed as decimals. property
 * elements repeat directly inside the entry, and loose text of the entry is collected separately.
 */
namespace ixraLio.objekty.online.Habio.DuzyXML
{
    /// <summary>
    /// This is an anonymous type, so it has no XML type name of its own and is read only as the
    /// entry element of its parent.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class feedEntry
    {
        private string idField;

        private string titleField;

        private string linkField;

        private string image_linkField;

        private string descriptionField;

        private string ingredientsField;

        private string brandField;

        /// <summary>
        /// This is a decimal, so the element must hold an XML decimal with a dot separator. For
        /// example, 19.99 parses, while 19,99 or an empty element makes the whole file fail.
        /// </summary>
        private decimal priceField;

        /// <summary>
        /// The same parsing rule as price applies. When the element is missing the value stays 0,
        /// which cannot be told apart from a real zero.
        /// </summary>
        private decimal suggested_selling_priceField;

        /// <summary>
        /// Kept as text, so any rate format passes without being parsed or checked.
        /// </summary>
        private string taxField;

        private string availabilityField;

        /// <summary>
        /// A string, so stock counts are not checked for being numeric during deserialization.
        /// </summary>
        private string quantityField;

        private string eanField;

        private string mpnField;

        private feedEntryProperty[] propertyField;

        private string categoriesField;

        private string[] textField;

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

        public string title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                this.titleField = value;
            }
        }

        public string link
        {
            get
            {
                return this.linkField;
            }
            set
            {
                this.linkField = value;
            }
        }

        public string image_link
        {
            get
            {
                return this.image_linkField;
            }
            set
            {
                this.image_linkField = value;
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

        public string ingredients
        {
            get
            {
                return this.ingredientsField;
            }
            set
            {
                this.ingredientsField = value;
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

        public decimal suggested_selling_price
        {
            get
            {
                return this.suggested_selling_priceField;
            }
            set
            {
                this.suggested_selling_priceField = value;
            }
        }

        public string tax
        {
            get
            {
                return this.taxField;
            }
            set
            {
                this.taxField = value;
            }
        }

        public string availability
        {
            get
            {
                return this.availabilityField;
            }
            set
            {
                this.availabilityField = value;
            }
        }

        public string quantity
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

        public string mpn
        {
            get
            {
                return this.mpnField;
            }
            set
            {
                this.mpnField = value;
            }
        }

        /// <summary>
        /// XmlElement makes every property child placed directly under entry one array item, in
        /// order, with no wrapper element. When none are present the array stays null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("property")]
        public feedEntryProperty[] property
        {
            get
            {
                return this.propertyField;
            }
            set
            {
                this.propertyField = value;
            }
        }

        public string categories
        {
            get
            {
                return this.categoriesField;
            }
            set
            {
                this.categoriesField = value;
            }
        }

        /// <summary>
        /// Receives the text nodes that sit directly in the entry between child elements, one
        /// string per text run. Text inside the child elements is not included.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }
    }
}
