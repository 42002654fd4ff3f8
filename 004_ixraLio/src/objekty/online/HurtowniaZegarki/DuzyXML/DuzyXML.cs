/*
 * Maps one offer element of the HurtowniaZegarki feed, with its nested opts block, for
 * XmlSerializer. HurtowniaZegarkiConnector.PrzetworzDuzyXML deserializes an offers root and turns
 * its offer array into a List<offersOffer>. Public properties map to child elements of the same
 * name. The numeric types are hard limits: a value that does not fit its type, or is not plain XML
 * number text, makes the whole Deserialize call fail, not just that offer.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.HurtowniaZegarki.DuzyXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class offersOffer
    {

        /// <summary>
        /// id is a ushort and accepts only 0 to 65535. An id of 70000, or a negative one, stops
        /// deserialization of the whole feed.
        /// </summary>
        private ushort idField;

        private string nameField;

        /// <summary>
        /// price, priceprofit and weight are parsed as XML decimals, with a dot separator and no
        /// grouping.
        /// </summary>
        private decimal priceField;

        /// <summary>
        /// profit, tax and quantity are bytes, so each must be a whole number from 0 to 255. A
        /// quantity of 300 or a tax of 8.5 fails to parse.
        /// </summary>
        private byte profitField;

        private decimal priceprofitField;

        private string modelField;

        /// <summary>
        /// ean and attrs are typed object, so their content is not converted to a string or number.
        /// Callers must check the runtime type before using either.
        /// </summary>
        private object eanField;

        private decimal weightField;

        private byte taxField;

        private string categoryField;

        private string[] imagesField;

        private string descriptionField;

        private string producerField;

        private byte quantityField;

        private object attrsField;

        private offersOfferOpts optsField;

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

        public byte profit
        {
            get
            {
                return this.profitField;
            }
            set
            {
                this.profitField = value;
            }
        }

        public decimal priceprofit
        {
            get
            {
                return this.priceprofitField;
            }
            set
            {
                this.priceprofitField = value;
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

        public object ean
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

        public decimal weight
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
        /// images expects a wrapper element named images with image children, and each child
        /// becomes one array entry in document order. With no images element the array stays null,
        /// while an empty one gives an empty array.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("image", IsNullable = false)]
        public string[] images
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

        public byte quantity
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

        public object attrs
        {
            get
            {
                return this.attrsField;
            }
            set
            {
                this.attrsField = value;
            }
        }

        public offersOfferOpts opts
        {
            get
            {
                return this.optsField;
            }
            set
            {
                this.optsField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class offersOfferOpts
    {

        /// <summary>
        /// Items collects the children of opts in document order. Each child whose name appears in
        /// an XmlElement attribute below becomes an instance of the paired type, so one array can
        /// mix several option kinds and repeats of the same kind. Children with other names are not
        /// added.
        /// </summary>
        private object[] itemsField;

        /// <summary>
        /// To support a new option element, add another XmlElement attribute with its name and
        /// type. Names must match the feed's element names exactly, including case.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Kolor", typeof(offersOfferOptsKolor))]
        [System.Xml.Serialization.XmlElementAttribute("Materiakoperty", typeof(offersOfferOptsMateriakoperty))]
        [System.Xml.Serialization.XmlElementAttribute("Mechanizm", typeof(offersOfferOptsMechanizm))]
        [System.Xml.Serialization.XmlElementAttribute("Rozmiar", typeof(offersOfferOptsRozmiar))]
        [System.Xml.Serialization.XmlElementAttribute("Specjalne", typeof(offersOfferOptsSpecjalne))]
        [System.Xml.Serialization.XmlElementAttribute("Styl", typeof(offersOfferOptsStyl))]
        [System.Xml.Serialization.XmlElementAttribute("Szkieko", typeof(offersOfferOptsSzkieko))]
        [System.Xml.Serialization.XmlElementAttribute("Wodoszczelno", typeof(offersOfferOptsWodoszczelno))]
        [System.Xml.Serialization.XmlElementAttribute("Wskazwkowycyfrowy", typeof(offersOfferOptsWskazwkowycyfrowy))]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
    }
}
