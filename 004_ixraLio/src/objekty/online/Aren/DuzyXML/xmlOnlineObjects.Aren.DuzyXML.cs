/*
 * Maps the full offer feed, a root offers element holding repeated offer elements, onto classes
 * for XmlSerializer. offers carries the feed-level attributes, offersOffer holds one product with
 * its attribute list, and offersOfferAttribute holds one name and value pair. Element and
 * attribute names must match the property names exactly, and unknown ones are skipped.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Aren.DuzyXML
{
    /// <summary>
    /// XmlRoot with an empty namespace makes the root element offers in no namespace; a root with
    /// another name or namespace makes Deserialize throw.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class offers
    {

        private List<offersOffer> offerField;

        private byte versionField;

        private int countField;

        private byte discount_groupField;

        private string generated_atField;

        /// <summary>
        /// XmlElement on the list means the offer elements sit directly under offers with no
        /// wrapper element, each added to the list in document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("offer")]
        public List<offersOffer> offer
        {
            get
            {
                return this.offerField;
            }
            set
            {
                this.offerField = value;
            }
        }

        /// <summary>
        /// version and discount_group are bytes, so each attribute must be a whole number from 0 to
        /// 255; a larger or non-numeric value makes the whole Deserialize call fail.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        /// <summary>
        /// count is read as given and is not compared with the number of offer elements.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int count
        {
            get
            {
                return this.countField;
            }
            set
            {
                this.countField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte discount_group
        {
            get
            {
                return this.discount_groupField;
            }
            set
            {
                this.discount_groupField = value;
            }
        }

        /// <summary>
        /// generated_at is kept as text; no date parsing happens here.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string generated_at
        {
            get
            {
                return this.generated_atField;
            }
            set
            {
                this.generated_atField = value;
            }
        }
    }

    /// <summary>
    /// Properties without attributes map to child elements of each offer element, in no namespace.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offersOffer
    {

        private int idField;

        private string nameField;

        private string offerNameField;

        private string categoryIdField;

        private string categoryPathField;

        private string producerCodeField;

        private string modelField;

        private string eanField;

        /// <summary>
        /// Prices are decimals in XML Schema format, with a dot and no grouping, so 19.99 reads as
        /// 19.99m whatever the machine culture.
        /// </summary>
        private decimal price_bruttoField;

        private decimal price_nettoField;

        /// <summary>
        /// tax and weight are bytes, so only whole numbers from 0 to 255 are read; a value with a
        /// fraction or above 255 makes Deserialize throw.
        /// </summary>
        private byte taxField;

        private byte weightField;

        /// <summary>
        /// stock is a plain int with no range check.
        /// </summary>
        private int stockField;

        private string urlField;

        private string descriptionField;

        private string producerField;

        /// <summary>
        /// images is typed object, so XmlSerializer does not map its children to classes; for
        /// element content it usually yields an XmlNode array that callers have to walk themselves.
        /// </summary>
        private object imagesField;

        private string main_imageField;

        private offersOfferAttribute[] attributesField;

        private byte availabilityField;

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

        public string offerName
        {
            get
            {
                return this.offerNameField;
            }
            set
            {
                this.offerNameField = value;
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

        public string categoryPath
        {
            get
            {
                return this.categoryPathField;
            }
            set
            {
                this.categoryPathField = value;
            }
        }

        public string producerCode
        {
            get
            {
                return this.producerCodeField;
            }
            set
            {
                this.producerCodeField = value;
            }
        }

        public string model
        {
            get
            {
                return this.modelField;
            }
            set
            {
                this.modelField = value;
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

        public decimal price_brutto
        {
            get
            {
                return this.price_bruttoField;
            }
            set
            {
                this.price_bruttoField = value;
            }
        }

        public decimal price_netto
        {
            get
            {
                return this.price_nettoField;
            }
            set
            {
                this.price_nettoField = value;
            }
        }

        public byte tax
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

        public byte weight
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

        public int stock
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

        public object images
        {
            get
            {
                return this.imagesField;
            }
            set
            {
                this.imagesField = value;
            }
        }

        public string main_image
        {
            get
            {
                return this.main_imageField;
            }
            set
            {
                this.main_imageField = value;
            }
        }

        /// <summary>
        /// Expects an attributes wrapper with one attribute child per pair; without the wrapper the
        /// array stays null rather than empty.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("attribute", IsNullable = false)]
        public offersOfferAttribute[] attributes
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

        /// <summary>
        /// availability is a byte as well, with the same 0 to 255 limit.
        /// </summary>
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

    /// <summary>
    /// Both parts of a pair are read as plain text, so numeric values are not converted.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offersOfferAttribute
    {

        private string nameField;

        private string valueField;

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

        /// <summary>
        /// XmlElement here names the element value, the same as the default, so renaming the
        /// property keeps the XML mapping.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("value")]
        public string value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
}
