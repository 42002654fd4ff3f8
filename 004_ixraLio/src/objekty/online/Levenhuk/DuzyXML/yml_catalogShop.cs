/*
 * Maps the shop element of a catalog document for XmlSerializer: three plain text children plus
 * three wrapped lists of currencies, categories and offers. Each value sits in a private field
 * behind a plain get/set property. The serializer fills the properties while reading and reads
 * them back while writing, with no logic in between.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Levenhuk.DuzyXML
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class yml_catalogShop
    {

        /// <summary>
        /// Backing value for the name child element; it stays null when the element is absent.
        /// </summary>
        private string nameField;

        private string companyField;

        private string urlField;

        /// <summary>
        /// Filled from a currencies wrapper whose children are each named currency. IsNullable
        /// false means a null entry is left out on writing rather than written as a nil element.
        /// </summary>
        private yml_catalogShopCurrency[] currenciesField;

        private yml_catalogShopCategory[] categoriesField;

        /// <summary>
        /// Uses the same wrapper-and-item layout as currencies, with offer children, and each child
        /// becomes one yml_catalogShopOffer. An empty offers wrapper gives an empty array, while a
        /// missing wrapper leaves null.
        /// </summary>
        private yml_catalogShopOffer[] offersField;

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
        public string company
        {
            get
            {
                return this.companyField;
            }
            set
            {
                this.companyField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("currency", IsNullable = false)]
        public yml_catalogShopCurrency[] currencies
        {
            get
            {
                return this.currenciesField;
            }
            set
            {
                this.currenciesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("category", IsNullable = false)]
        public yml_catalogShopCategory[] categories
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

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("offer", IsNullable = false)]
        public yml_catalogShopOffer[] offers
        {
            get
            {
                return this.offersField;
            }
            set
            {
                this.offersField = value;
            }
        }
    }
}
