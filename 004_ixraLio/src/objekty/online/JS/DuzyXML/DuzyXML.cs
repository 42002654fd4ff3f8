/*
 * Describes the shape of one product feed document for XmlSerializer, so that a stream can be
 * turned into objects and back. The root element is named root and is in the namespace set on
 * every class here. It holds an updated_at text, a targetNamespace attribute and an articles
 * wrapper of article elements. Each article has text fields, a brand, a block of free-text
 * attribute values, two decimal prices, a wrapper of image elements and a wrapper of unit
 * elements, plus id, sku and ean read from XML attributes. Every property is a plain get/set over
 * a private field, so values are converted only as far as the serializer does while reading.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.JS.DuzyXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.js.com.pl")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.js.com.pl", IsNullable = false)]
    public partial class root
    {

        /// <summary>
        /// Kept as raw text: the serializer does not parse it as a date, so any content is
        /// accepted, including an empty element (read as an empty string).
        /// </summary>
        private string updated_atField;

        /// <summary>
        /// Stays null when the document has no articles wrapper; an empty wrapper gives a
        /// zero-length array instead.
        /// </summary>
        private rootArticle[] articlesField;

        private string targetNamespaceField;

        public string updated_at
        {
            get
            {
                return this.updated_atField;
            }
            set
            {
                this.updated_atField = value;
            }
        }

        /// <summary>
        /// Maps to a wrapper element named articles whose children must each be named article. The
        /// serializer skips children with any other name. IsNullable = false means an article is
        /// never written as xsi:nil.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("article", IsNullable = false)]
        public rootArticle[] articles
        {
            get
            {
                return this.articlesField;
            }
            set
            {
                this.articlesField = value;
            }
        }

        /// <summary>
        /// Read from an attribute on the root element rather than a child element, because of
        /// XmlAttribute; when the attribute is absent the property stays null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string targetNamespace
        {
            get
            {
                return this.targetNamespaceField;
            }
            set
            {
                this.targetNamespaceField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.js.com.pl")]
    public partial class rootArticle
    {

        /// <summary>
        /// Child elements of an article map to the properties with the same name, while id, sku and
        /// ean come from attributes on the article element itself.
        /// </summary>
        private string nameField;

        /// <summary>
        /// Null when the article has no brand element, so code reading brand.name must check for
        /// that first.
        /// </summary>
        private rootArticleBrand brandField;

        /// <summary>
        /// Held as one string; nothing here splits it, so any separator inside the text is left for
        /// the caller to handle.
        /// </summary>
        private string category_keysField;

        private rootArticleAttributes attributesField;

        /// <summary>
        /// Parsed with culture-independent rules, so the text must use a dot as the decimal
        /// separator. For example, 49.99 reads as 49.99, while 49,99 makes Deserialize throw
        /// InvalidOperationException for the whole document. A missing element leaves 0.
        /// </summary>
        private decimal priceField;

        /// <summary>
        /// Follows the same parsing rules as price; a missing element also leaves 0, so a real 0
        /// cannot be told apart from an absent value.
        /// </summary>
        private decimal price_orginalField;

        private rootArticleImage[] imagesField;

        private rootArticleUnit[] unitsField;

        /// <summary>
        /// Read from the id attribute as an int. Text that is not a whole number, or exceeds
        /// 2147483647, fails the whole deserialization; a missing attribute leaves 0.
        /// </summary>
        private int idField;

        private string skuField;

        /// <summary>
        /// sku and ean stay strings, so leading zeros survive: an ean of 0012345678905 is kept
        /// exactly, where an integer type would shorten it to 12345678905.
        /// </summary>
        private string eanField;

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

        public rootArticleBrand brand
        {
            get
            {
                return this.brandField;
            }
            set
            {
                this.brandField = value;
            }
        }

        public string category_keys
        {
            get
            {
                return this.category_keysField;
            }
            set
            {
                this.category_keysField = value;
            }
        }

        public rootArticleAttributes attributes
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

        public decimal price_orginal
        {
            get
            {
                return this.price_orginalField;
            }
            set
            {
                this.price_orginalField = value;
            }
        }

        /// <summary>
        /// Wrapper element images holding image children; like articles, it is null when the
        /// wrapper is absent.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("image", IsNullable = false)]
        public rootArticleImage[] images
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

        /// <summary>
        /// Wrapper element units holding unit elements, each with its own stock, image text and
        /// identifiers.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("unit", IsNullable = false)]
        public rootArticleUnit[] units
        {
            get
            {
                return this.unitsField;
            }
            set
            {
                this.unitsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sku
        {
            get
            {
                return this.skuField;
            }
            set
            {
                this.skuField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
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
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.js.com.pl")]
    public partial class rootArticleBrand
    {

        /// <summary>
        /// Plain text children of the brand element; logo_url is only stored as text, not checked
        /// or fetched.
        /// </summary>
        private string nameField;

        private string logo_urlField;

        private string manufacturerField;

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

        public string logo_url
        {
            get
            {
                return this.logo_urlField;
            }
            set
            {
                this.logo_urlField = value;
            }
        }

        public string manufacturer
        {
            get
            {
                return this.manufacturerField;
            }
            set
            {
                this.manufacturerField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.js.com.pl")]
    public partial class rootArticleAttributes
    {

        /// <summary>
        /// Five free-text children of the attributes element. None is parsed, so missing ones stay
        /// null and empty ones become empty strings.
        /// </summary>
        private string opisField;

        private string rodzajField;

        private string cechaField;

        private string sezonField;

        private string kolekcjaField;

        public string opis
        {
            get
            {
                return this.opisField;
            }
            set
            {
                this.opisField = value;
            }
        }

        public string rodzaj
        {
            get
            {
                return this.rodzajField;
            }
            set
            {
                this.rodzajField = value;
            }
        }

        public string cecha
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

        public string sezon
        {
            get
            {
                return this.sezonField;
            }
            set
            {
                this.sezonField = value;
            }
        }

        public string kolekcja
        {
            get
            {
                return this.kolekcjaField;
            }
            set
            {
                this.kolekcjaField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.js.com.pl")]
    public partial class rootArticleImage
    {

        /// <summary>
        /// Holds the text of the image_url child of one image element.
        /// </summary>
        private string image_urlField;

        public string image_url
        {
            get
            {
                return this.image_urlField;
            }
            set
            {
                this.image_urlField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.js.com.pl")]
    public partial class rootArticleUnit
    {

        /// <summary>
        /// Like an article, a unit has text children, and its id, sku and ean come from attributes.
        /// Unlike the article's id, the unit id is a string, so any attribute text is accepted
        /// without parsing.
        /// </summary>
        private string colorField;

        private string color_basicField;

        private string sizeField;

        private string patternField;

        private string miskaField;

        private string obwodField;

        /// <summary>
        /// A decimal rather than an int, so fractional quantities such as 2.5 load. The
        /// dot-separator rule from price applies, and a missing stock element leaves 0.
        /// </summary>
        private decimal stockField;

        private string image_urlField;

        private string idField;

        private string skuField;

        private string eanField;

        public string color
        {
            get
            {
                return this.colorField;
            }
            set
            {
                this.colorField = value;
            }
        }

        public string color_basic
        {
            get
            {
                return this.color_basicField;
            }
            set
            {
                this.color_basicField = value;
            }
        }

        public string size
        {
            get
            {
                return this.sizeField;
            }
            set
            {
                this.sizeField = value;
            }
        }

        public string pattern
        {
            get
            {
                return this.patternField;
            }
            set
            {
                this.patternField = value;
            }
        }

        public string miska
        {
            get
            {
                return this.miskaField;
            }
            set
            {
                this.miskaField = value;
            }
        }

        public string obwod
        {
            get
            {
                return this.obwodField;
            }
            set
            {
                this.obwodField = value;
            }
        }

        public decimal stock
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

        public string image_url
        {
            get
            {
                return this.image_urlField;
            }
            set
            {
                this.image_urlField = value;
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
        public string sku
        {
            get
            {
                return this.skuField;
            }
            set
            {
                this.skuField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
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
    }
}
