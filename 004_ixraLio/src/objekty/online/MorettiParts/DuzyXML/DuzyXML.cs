/*
 * Shapes an offers XML feed for XmlSerializer. The root offers element holds repeated offer
 * elements. Each offer keeps identifiers, prices and stock data as attributes, and text,
 * categories, attributes and images as child elements. Deserializing with new
 * XmlSerializer(typeof(offers)) fills these classes: a missing child element leaves its property
 * null, and a missing numeric attribute leaves 0. Numeric attributes must parse in XML format, so
 * a price written with a comma decimal separator, or a vat above 255, makes deserialization throw.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.MorettiParts.DuzyXML
{
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class offers
    {
        /// <summary>
        /// Because of XmlElement("offer"), offer elements sit directly under offers with no wrapper
        /// element. The array is null when there are none.
        /// </summary>
        private offersOffer[] offerField;

        [XmlElement("offer")]
        public offersOffer[] offer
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
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class offersOffer
    {

        private string nameField;

        /// <summary>
        /// Single category text; cat_multi below holds the list form.
        /// </summary>
        private string catField;

        /// <summary>
        /// Read from a wrapper &lt;cat_multi&gt; whose children are &lt;cat&gt; elements, giving
        /// one string per child.
        /// </summary>
        private string[] cat_multiField;

        /// <summary>
        /// Read from &lt;attrs&gt; with &lt;a name="..."&gt; children, whose text becomes
        /// offersOfferA.Value.
        /// </summary>
        private offersOfferA[] attrsField;

        private string descField;

        private offersOfferImgs imgsField;

        private string idField;

        private string urlField;

        /// <summary>
        /// Parsed with invariant XML rules, so price="10.50" yields 10.50m, while price="10,50"
        /// throws.
        /// </summary>
        private decimal priceField;

        private decimal price_bruttoField;

        /// <summary>
        /// byte range 0–255, so vat="23" fits and vat="300" throws during deserialization.
        /// </summary>
        private byte vatField;

        /// <summary>
        /// Also a byte, so only whole values 0–255 are accepted.
        /// </summary>
        private byte availField;

        /// <summary>
        /// stock and weight stay strings, so any text is kept as it is and callers must convert it
        /// themselves.
        /// </summary>
        private string stockField;

        private string weightField;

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

        [System.Xml.Serialization.XmlArrayItemAttribute("cat", IsNullable = false)]
        public string[] cat_multi
        {
            get
            {
                return this.cat_multiField;
            }
            set
            {
                this.cat_multiField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("a", IsNullable = false)]
        public offersOfferA[] attrs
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

        public offersOfferImgs imgs
        {
            get
            {
                return this.imgsField;
            }
            set
            {
                this.imgsField = value;
            }
        }

        /// <summary>
        /// Taken from the id attribute as text, so values such as id="A-1" are accepted.
        /// </summary>
        [XmlAttribute()]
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

        [XmlAttribute()]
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

        [XmlAttribute()]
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

        [XmlAttribute()]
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

        [XmlAttribute()]
        public byte vat
        {
            get
            {
                return this.vatField;
            }
            set
            {
                this.vatField = value;
            }
        }

        [XmlAttribute()]
        public byte avail
        {
            get
            {
                return this.availField;
            }
            set
            {
                this.availField = value;
            }
        }

        [XmlAttribute()]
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

        [XmlAttribute()]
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
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class offersOfferA
    {

        private string nameField;

        private string valueField;

        /// <summary>
        /// The name attribute labels the attribute value, for example &lt;a
        /// name="Colour"&gt;red&lt;/a&gt;.
        /// </summary>
        [XmlAttribute()]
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
        /// XmlText maps the element's own text content, not a child element, into Value.
        /// </summary>
        [XmlText()]
        public string Value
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

    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class offersOfferImgs
    {

        /// <summary>
        /// A single &lt;main&gt; element whose url attribute gives the main image address.
        /// </summary>
        private offersOfferImgsMain mainField;

        private offersOfferImgsI[] iField;

        public offersOfferImgsMain main
        {
            get
            {
                return this.mainField;
            }
            set
            {
                this.mainField = value;
            }
        }

        /// <summary>
        /// XmlElement("i") reads repeated &lt;i&gt; elements directly under imgs, with no wrapper.
        /// </summary>
        [XmlElement("i")]
        public offersOfferImgsI[] i
        {
            get
            {
                return this.iField;
            }
            set
            {
                this.iField = value;
            }
        }
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class offersOfferImgsMain
    {

        /// <summary>
        /// The url attribute of &lt;main&gt;; null when the attribute is absent.
        /// </summary>
        private string urlField;

        [XmlAttribute()]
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
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class offersOfferImgsI
    {

        /// <summary>
        /// The url attribute of each &lt;i&gt; element, one per extra image.
        /// </summary>
        private string urlField;

        [XmlAttribute()]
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
    }

}
