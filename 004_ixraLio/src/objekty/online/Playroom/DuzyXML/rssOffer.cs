/*
 * Maps one offer element of the Playroom XML feed for XmlSerializer. Each property binds to a
 * child element with the same name. Every value, prices, tax, stock and weight included, is kept
 * as raw text, so number parsing and its culture are left to the code that reads the offer. Absent
 * elements leave their property null. The image property alone has its own mapping: repeated image
 * elements directly under offer collect into one array.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Playroom.DuzyXML
{
    /// <summary>
    /// AnonymousType ties the class to the element that contains it rather than to a named schema
    /// type. DesignerCategory code keeps design tools from opening the class as a designer
    /// component.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class rssOffer
    {

        private string product_codeField;

        private string nameField;

        private string eanField;

        private string producerField;

        private string catField;

        /// <summary>
        /// price_base, price, price_min and price_promo are separate elements, each kept as its own
        /// string; no relation between them is computed here.
        /// </summary>
        private string price_baseField;

        /// <summary>
        /// tax is stored as the feed writes it; no rate is derived from it here.
        /// </summary>
        private string taxField;

        private string priceField;

        private string price_minField;

        /// <summary>
        /// promo is plain text with no boolean conversion, so relating it to price_promo is up to
        /// the reader.
        /// </summary>
        private string promoField;

        private string price_promoField;

        private string stockField;

        private string availabilityField;

        private string weightField;

        private string descField;

        private string[] imageField;

        public string product_code
        {
            get
            {
                return this.product_codeField;
            }
            set
            {
                this.product_codeField = value;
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

        public string producer
        {
            get
            {
                return this.producerField;
            }
            set
            {
                this.producerField = value;
            }
        }

        public string cat
        {
            get
            {
                return this.catField;
            }
            set
            {
                this.catField = value;
            }
        }

        public string price_base
        {
            get
            {
                return this.price_baseField;
            }
            set
            {
                this.price_baseField = value;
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

        public string price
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

        public string price_min
        {
            get
            {
                return this.price_minField;
            }
            set
            {
                this.price_minField = value;
            }
        }

        public string promo
        {
            get
            {
                return this.promoField;
            }
            set
            {
                this.promoField = value;
            }
        }

        public string price_promo
        {
            get
            {
                return this.price_promoField;
            }
            set
            {
                this.price_promoField = value;
            }
        }

        public string stock
        {
            get
            {
                return this.stockField;
            }
            set
            {
                this.stockField = value;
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

        public string weight
        {
            get
            {
                return this.weightField;
            }
            set
            {
                this.weightField = value;
            }
        }

        public string desc
        {
            get
            {
                return this.descField;
            }
            set
            {
                this.descField = value;
            }
        }

        /// <summary>
        /// Without an array wrapper there is no images container element. For example,
        /// &lt;offer&gt;&lt;image&gt;a.jpg&lt;/image&gt;&lt;image&gt;b.jpg&lt;/image&gt;&lt;/offer&gt;
        /// yields a two-item array. An offer with no image element leaves image null, not empty.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("image")]
        public string[] image
        {
            get
            {
                return this.imageField;
            }
            set
            {
                this.imageField = value;
            }
        }
    }


}
