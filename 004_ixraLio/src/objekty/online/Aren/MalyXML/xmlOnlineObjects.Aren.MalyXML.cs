/*
 * Maps the small offer feed onto classes for XmlSerializer: a root offers element with feed-level
 * attributes, and repeated offer elements that carry only id, name, prices, tax and stock. The
 * classes live in their own namespace, so offers and offersOffer do not clash with the like-named
 * full-feed classes, and a caller picks one set by namespace.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace ixraLio.objekty.online.Aren.MalyXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class offers
    {

        private List<offersOffer> offerField;

        private byte versionField;

        private int countField;

        /// <summary>
        /// discount_group is a string here, so any text is accepted, unlike the byte used by the
        /// full feed's offers class.
        /// </summary>
        private string discount_groupField;

        private string generated_atField;

        /// <summary>
        /// Offer elements sit directly under the root with no wrapper and are added to the list in
        /// document order.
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
        /// version is a byte, so the attribute must be a whole number from 0 to 255, or Deserialize
        /// throws.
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
        public string discount_group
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
    /// Each offer element is read by exact child names; extra children such as description or
    /// images are skipped.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offersOffer
    {

        private int idField;

        private string nameField;

        /// <summary>
        /// Prices use XML Schema decimal format, such as 49.90, independent of the machine culture.
        /// </summary>
        private decimal price_bruttoField;

        private decimal price_nettoField;

        /// <summary>
        /// tax is a byte, so only whole values from 0 to 255 are read; stock is an int with no
        /// range check.
        /// </summary>
        private byte taxField;

        private int stockField;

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
    }
}
