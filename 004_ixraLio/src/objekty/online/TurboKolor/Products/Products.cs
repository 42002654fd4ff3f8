/*
 * XmlSerializer classes for an offers feed: an <offers version=...> root holds <o> product
 * elements, each with id, price, stock and url attributes and cat, name, desc, attrs and imgs
 * child elements. Attribute-marked members read XML attributes, and the rest read child elements
 * of the same name. The property types set the accepted ranges, so a value that does not fit its
 * type makes the whole deserialization fail rather than just skipping that offer.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.TurboKolor.Products
{
    /// <summary>
    /// The root is read only from an &lt;offers&gt; element with no namespace.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class offers
    {

        private offersO[] oField;

        private byte versionField;

        /// <summary>
        /// Each &lt;o&gt; directly under &lt;offers&gt; becomes one array entry, with no wrapping
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("o")]
        public offersO[] o
        {
            get
            {
                return this.oField;
            }
            set
            {
                this.oField = value;
            }
        }

        /// <summary>
        /// A byte, so only 0 to 255 parse; version="1.5" or "300" would fail the read.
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
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offersO
    {

        private string catField;

        private string nameField;

        private string descField;

        private List<offersOA> attrsField;

        private offersOImgs imgsField;

        private ushort idField;

        private decimal priceField;

        private byte stockField;

        private string urlField;

        /// <summary>
        /// cat, name and desc are child elements read as plain text.
        /// </summary>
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
        /// Reads &lt;attrs&gt;&lt;a name="color"&gt;red&lt;/a&gt;...&lt;/attrs&gt;, with each
        /// &lt;a&gt; becoming one offersOA.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("a", IsNullable = false)]
        public List<offersOA> attrs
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

        public offersOImgs imgs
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
        /// ushort limits ids to 0..65535; an offer with id="70000" makes deserialization throw, not
        /// just drop that offer.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        /// <summary>
        /// Parsed in invariant form, so price="12.50" reads as 12.50 while "12,50" fails.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        /// <summary>
        /// A byte, so stock runs from 0 to 255 only; stock="256" or a negative value fails the
        /// read.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte stock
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

        /// <summary>
        /// Offer-level url attribute, separate from the image urls under imgs.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offersOA
    {

        private string nameField;

        private string valueField;

        /// <summary>
        /// The name attribute on &lt;a&gt; supplies the attribute's label.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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
        /// XmlText takes the element's own text, so in &lt;a name="x"&gt;y&lt;/a&gt; Value is y.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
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

    /// <summary>
    /// Holds one main image and any number of further &lt;i&gt; images directly under &lt;imgs&gt;.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offersOImgs
    {

        private offersOImgsMain mainField;

        private List<offersOImgsI> iField;

        public offersOImgsMain main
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
        /// Each &lt;i&gt; child of &lt;imgs&gt; becomes one list entry; no wrapper element sits
        /// between them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("i")]
        public List<offersOImgsI> i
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

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offersOImgsMain
    {

        private string urlField;

        /// <summary>
        /// The image address is an attribute of &lt;main&gt;, not its text.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offersOImgsI
    {

        private string urlField;

        /// <summary>
        /// Same attribute-based url as offersOImgsMain, read from each &lt;i&gt; element.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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
