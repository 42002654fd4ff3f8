/*
 * XmlSerializer mapping for one product of the Kolba feed. Every scalar value, including stock,
 * price and VAT rate, is kept as text, so no number parsing can fail here. Attributes and variants
 * come in wrapper elements, and restrictions is a single nested object.
 */
namespace ixraLio.objekty.online.Kolba.DuzyXML
{
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProduct
    {
        private string symbolField;

        private string idField;

        private string eanField;

        private string nameField;

        /// <summary>
        /// Stored as text, so a value like 5 and an empty element both deserialize without error.
        /// </summary>
        private string inStockField;

        /// <summary>
        /// The separator is not interpreted, so 12.50 and 12,50 both load unchanged.
        /// </summary>
        private string retailPriceField;

        private string vatRateField;

        private string mainPhotoField;

        private string brandField;

        private string urlField;

        private productsProductAtribute[] atributesField;

        private productsProductVariant[] variantsField;

        private productsProductRestrictions restrictionsField;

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

        /// <summary>
        /// Kept as text rather than a number, so ids with letters or leading zeros load exactly as
        /// written.
        /// </summary>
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

        /// <summary>
        /// A string, so any leading zeros of the code are preserved.
        /// </summary>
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

        public string inStock
        {
            get
            {
                return this.inStockField;
            }
            set
            {
                this.inStockField = value;
            }
        }

        public string retailPrice
        {
            get
            {
                return this.retailPriceField;
            }
            set
            {
                this.retailPriceField = value;
            }
        }

        public string vatRate
        {
            get
            {
                return this.vatRateField;
            }
            set
            {
                this.vatRateField = value;
            }
        }

        public string mainPhoto
        {
            get
            {
                return this.mainPhotoField;
            }
            set
            {
                this.mainPhotoField = value;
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

        public string url
        {
            get
            {
                return this.urlField;
            }
            set
            {
                this.urlField = value;
            }
        }

        /// <summary>
        /// Items are atribute elements inside the atributes wrapper, spelled exactly so. A child
        /// with any other name is ignored and not collected.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("atribute", IsNullable = false)]
        public productsProductAtribute[] atributes
        {
            get
            {
                return this.atributesField;
            }
            set
            {
                this.atributesField = value;
            }
        }

        /// <summary>
        /// Each variant child of the variants wrapper becomes one entry, in order. Without the
        /// wrapper the array stays null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("variant", IsNullable = false)]
        public productsProductVariant[] variants
        {
            get
            {
                return this.variantsField;
            }
            set
            {
                this.variantsField = value;
            }
        }

        /// <summary>
        /// Null when no restrictions element is present, so callers must test it before reading its
        /// members.
        /// </summary>
        public productsProductRestrictions restrictions
        {
            get
            {
                return this.restrictionsField;
            }
            set
            {
                this.restrictionsField = value;
            }
        }
    }
}
