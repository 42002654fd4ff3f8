/*
 * Maps one c entry of a product's combinations list for XmlSerializer, with its own reference,
 * EAN, nested price object, stock, images and attributes. Its id comes from an attribute of the c
 * element, while the other properties come from child elements. images and attributes are read
 * from wrapper elements whose img and a children become array entries.
 */
namespace ixraLio.objekty.online.Paker.DuzyXML
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class rootPC
    {

        private string referenceField;

        private string ean13Field;

        /// <summary>
        /// Nested rootPCPrice, which stays null if the combination has no price element.
        /// </summary>
        private rootPCPrice priceField;

        /// <summary>
        /// Kept as text, so whatever marker the feed uses is left for the caller to interpret. The
        /// property needs the @ prefix because default is a C# keyword.
        /// </summary>
        private string defaultField;

        /// <summary>
        /// weight_impact and stock are decimals parsed under XML number rules: 0.25 loads, but 0,25
        /// makes Deserialize throw.
        /// </summary>
        private decimal weight_impactField;

        private decimal stockField;

        private string subnameField;

        /// <summary>
        /// Each img child of the images wrapper becomes one rootPCImg. A missing wrapper leaves
        /// null, and an empty one gives a zero-length array.
        /// </summary>
        private rootPCImg[] imagesField;

        private rootPCA[] attributesField;

        /// <summary>
        /// Filled from the id attribute of the c element; a missing attribute leaves 0.
        /// </summary>
        private int idField;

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
        public rootPCPrice price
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
        public string @default
        {
            get
            {
                return this.defaultField;
            }
            set
            {
                this.defaultField = value;
            }
        }

        /// <remarks/>
        public decimal weight_impact
        {
            get
            {
                return this.weight_impactField;
            }
            set
            {
                this.weight_impactField = value;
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
        public string subname
        {
            get
            {
                return this.subnameField;
            }
            set
            {
                this.subnameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("img", IsNullable = false)]
        public rootPCImg[] images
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
        [System.Xml.Serialization.XmlArrayItemAttribute("a", IsNullable = false)]
        public rootPCA[] attributes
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

        /// <remarks/>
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
    }
}
