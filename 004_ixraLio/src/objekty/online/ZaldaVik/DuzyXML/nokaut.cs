/*
 * Describes an XML feed for XmlSerializer: a nokaut root element with generator and ver attributes
 * and an offers element whose offer children become nokautOffer objects. Each offer reads its
 * scalar values from child elements named like its properties, all kept as strings, plus two
 * repeated element lists, cecha and property. Reading runs from the root through the offers array
 * into each offer. No value is converted beyond ver, which must parse as a decimal. The classes
 * only hold state in their backing fields.
 */
namespace ixraLio.objekty.online.ZaldaVik.DuzyXML
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class nokaut
    {

        private nokautOffer[] offersField;

        private string generatorField;

        private decimal verField;

        /// <summary>
        /// offers maps to a wrapper element whose children must each be named offer; with
        /// IsNullable false, a null entry is left out on write instead of being written as a nil
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("offer", IsNullable = false)]
        public nokautOffer[] offers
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

        /// <summary>
        /// generator is read from an attribute on the root, not from a child element.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string generator
        {
            get
            {
                return this.generatorField;
            }
            set
            {
                this.generatorField = value;
            }
        }

        /// <summary>
        /// ver is the only non-string value, so attribute text that is not an xsd decimal, such as
        /// "1,0" instead of "1.0", makes deserialization fail; with no ver attribute it stays 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal ver
        {
            get
            {
                return this.verField;
            }
            set
            {
                this.verField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class nokautOffer
    {

        /// <summary>
        /// Backing fields for the offer's child elements. price, instock, weight and availability
        /// are strings, so the feed's text is kept exactly and any numeric reading is left to the
        /// code that uses them.
        /// </summary>
        private string idField;

        private string nameField;

        private string descriptionField;

        private string urlField;

        private string imageField;

        private string producerField;

        private string priceField;

        private string availabilityField;

        private string instockField;

        private string categoryField;

        private string weightField;

        private nokautOfferCecha[] cechaField;

        private nokautOfferProperty[] propertyField;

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

        /// <summary>
        /// instock is kept as text, separate from availability, with no check that the two agree.
        /// </summary>
        public string instock
        {
            get
            {
                return this.instockField;
            }
            set
            {
                this.instockField = value;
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

        /// <summary>
        /// cecha and property use XmlElement without a wrapper, so each repeated cecha or property
        /// element directly inside an offer becomes one array entry, in document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("cecha")]
        public nokautOfferCecha[] cecha
        {
            get
            {
                return this.cechaField;
            }
            set
            {
                this.cechaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("property")]
        public nokautOfferProperty[] property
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
    }
}
