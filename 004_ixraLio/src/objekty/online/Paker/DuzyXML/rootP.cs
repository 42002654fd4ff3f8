/*
 * Maps one product element of a feed for XmlSerializer. It holds plain values, nested objects for
 * price, weight, category, images and custom data, and arrays for subcategories and combinations.
 * Elements missing from the XML leave reference members null and numeric members zero. Two members
 * carry the XML name id: the id property reads a child element, while id1 reads the id attribute
 * of the product element.
 */
namespace ixraLio.objekty.online.Paker.DuzyXML
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class rootP
    {

        private string nameField;

        private string descriptionField;

        private string description_shortField;

        /// <summary>
        /// Parsed from the id child element; non-integer text makes Deserialize throw.
        /// </summary>
        private int idField;

        private string referenceField;

        private string ean13Field;

        /// <summary>
        /// Typed as object, so the features content is not mapped to any class and readers must
        /// check its runtime type.
        /// </summary>
        private object featuresField;

        /// <summary>
        /// A decimal, so fractional stock such as 2.5 loads; a comma separator fails to parse.
        /// </summary>
        private decimal stockField;

        /// <summary>
        /// price and weight are nested objects, so each is null when its element is missing and
        /// must be checked before its members are read.
        /// </summary>
        private rootPPrice priceField;

        private rootPWeight weightField;

        private string manufacturerField;

        private rootPCat catField;

        /// <summary>
        /// XmlElement("catsub") turns every catsub element directly inside the product into one
        /// array entry, with no wrapping element. With no catsub present, the array stays null.
        /// </summary>
        private rootPCatsub[] catsubField;

        private rootPImages imagesField;

        /// <summary>
        /// Read from a combinations wrapper element, where each c child becomes one rootPC. An
        /// empty wrapper gives a zero-length array, and no wrapper leaves null.
        /// </summary>
        private rootPC[] combinationsField;

        private rootPCustom customField;

        /// <summary>
        /// Bound to the product's id attribute through XmlAttribute("id"), since the class already
        /// has a member named id for the child element. For example, an element with id="7" and a
        /// child &lt;id&gt;12&lt;/id&gt; yields id1 = 7 and id = 12.
        /// </summary>
        private int id1Field;

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        public string description_short
        {
            get
            {
                return this.description_shortField;
            }
            set
            {
                this.description_shortField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        public string reference
        {
            get
            {
                return this.referenceField;
            }
            set
            {
                this.referenceField = value;
            }
        }

        /// <remarks/>
        public string ean13
        {
            get
            {
                return this.ean13Field;
            }
            set
            {
                this.ean13Field = value;
            }
        }

        /// <remarks/>
        public object features
        {
            get
            {
                return this.featuresField;
            }
            set
            {
                this.featuresField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        public rootPPrice price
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

        /// <remarks/>
        public rootPWeight weight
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

        /// <remarks/>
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

        /// <remarks/>
        public rootPCat cat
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("catsub")]
        public rootPCatsub[] catsub
        {
            get
            {
                return this.catsubField;
            }
            set
            {
                this.catsubField = value;
            }
        }

        /// <remarks/>
        public rootPImages images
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

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("c", IsNullable = false)]
        public rootPC[] combinations
        {
            get
            {
                return this.combinationsField;
            }
            set
            {
                this.combinationsField = value;
            }
        }

        /// <remarks/>
        public rootPCustom custom
        {
            get
            {
                return this.customField;
            }
            set
            {
                this.customField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        public int id1
        {
            get
            {
                return this.id1Field;
            }
            set
            {
                this.id1Field = value;
            }
        }
    }
}
