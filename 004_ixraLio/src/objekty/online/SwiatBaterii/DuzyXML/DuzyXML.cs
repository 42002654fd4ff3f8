/*
 * XmlSerializer classes for a SwiatBaterii product feed. A root offers element with a version
 * attribute holds repeated o elements, one per product. Each o carries cat, name, desc, imgs and
 * attrs as child elements, and id, url, price, avail, set, weight, basket and stock as attributes.
 * imgs wraps i elements that each have a url attribute, and attrs wraps a elements whose name
 * attribute labels their text value. SwiatBateriiConnector.PrzetworzProduktyDuzy deserializes a
 * downloaded file into offers and returns the o entries.
 */
namespace ixraLio.objekty.online.SwiatBaterii.DuzyXML
{
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class offers
    {

        /// <summary>
        /// XmlElement("o") maps the o elements that sit directly under offers, with no wrapping
        /// element. SwiatBateriiConnector treats a null array here as a file of the wrong type and
        /// throws.
        /// </summary>
        private offersO[] oField;

        /// <summary>
        /// Stored as a byte, so the version attribute must be a whole number from 0 to 255, or
        /// deserialization of the whole file fails.
        /// </summary>
        private byte versionField;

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

    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class offersO
    {

        private string catField;

        private string nameField;

        private offersOI[] imgsField;

        private string descField;

        private offersOA[] attrsField;

        private string idField;

        private string urlField;

        private decimal priceField;

        private byte availField;

        private byte setField;

        private decimal weightField;

        private byte basketField;

        private short stockField;

        /// <summary>
        /// Properties with no XmlAttribute mark, such as cat, name and desc, are read from child
        /// elements of o named after the property.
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

        /// <summary>
        /// XmlArrayItem("i") means the images sit inside one imgs element, e.g. &lt;imgs&gt;&lt;i
        /// url="..."/&gt;&lt;i url="..."/&gt;&lt;/imgs&gt;, and become an array in document order.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("i", IsNullable = false)]
        public offersOI[] imgs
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
        /// Uses the same wrapper pattern as imgs: attrs holds a elements, and each one maps to one
        /// offersOA with its name attribute and its text.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("a", IsNullable = false)]
        public offersOA[] attrs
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        /// <summary>
        /// Decimal attributes are parsed with the invariant XML number format, so a point is the
        /// separator: "12.50" reads, while "12,50" makes deserialization fail.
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
        /// avail, set and basket are bytes, limited to whole numbers from 0 to 255.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte set
        {
            get
            {
                return this.setField;
            }
            set
            {
                this.setField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte basket
        {
            get
            {
                return this.basketField;
            }
            set
            {
                this.basketField = value;
            }
        }

        /// <summary>
        /// stock is a short, so values must lie between -32768 and 32767; a larger count in any
        /// single offer fails the whole file.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public short stock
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

    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class offersOI
    {

        /// <summary>
        /// The image address, taken from the url attribute of an i element.
        /// </summary>
        private string urlField;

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

    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class offersOA
    {

        private string nameField;

        private string valueField;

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
        /// XmlText binds the element's text content, so &lt;a name="x"&gt;y&lt;/a&gt; gives name
        /// "x" and Value "y".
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
}
