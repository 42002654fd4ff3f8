/*
 * Maps one offer of the KidsDepot feed in the urn:ExportB2B namespace. id, price and availability
 * are parsed as numbers during deserialization, and the rest stay as text. attributes repeat
 * directly inside the offer.
 */
namespace ixraLio.objekty.online.KidsDepot.DuzyXML
{
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "urn:ExportB2B")]
    public class loadOffersOffer
    {
        /// <summary>
        /// A ushort covers 0 to 65535, so an offer id such as 70000 makes deserialization of the
        /// whole file throw.
        /// </summary>
        private ushort idField;

        private string nameField;

        /// <summary>
        /// Needs a dot-separated XML decimal such as 49.90. A comma or an empty element fails the
        /// file.
        /// </summary>
        private decimal priceField;

        private string urlField;

        /// <summary>
        /// Kept as a string even when numeric, so leading zeros survive.
        /// </summary>
        private string categoryIdField;

        private string descriptionField;

        private string imageField;

        private loadOffersOfferAttributes[] attributesField;

        /// <summary>
        /// A byte covers 0 to 255, so any larger or negative availability value fails
        /// deserialization.
        /// </summary>
        private byte availabilityField;

        public ushort id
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

        public string categoryId
        {
            get
            {
                return this.categoryIdField;
            }
            set
            {
                this.categoryIdField = value;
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

        public string image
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

        /// <summary>
        /// Every attributes element directly under the offer becomes one array entry, in document
        /// order, without a wrapper element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("attributes")]
        public loadOffersOfferAttributes[] attributes
        {
            get
            {
                return this.attributesField;
            }
            set
            {
                this.attributesField = value;
            }
        }

        public byte availability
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
    }
}
