/*
 * Maps one product element of the matterhorn large XML feed for XmlSerializer;
 * MatterhornConnector.PrzetworzProduktyDuzyXML returns these from the products root. Property
 * names are the lowercase element names, id is an attribute, and images and options are wrapper
 * elements holding repeated children. Price stays text, so no number parsing can fail on it, while
 * id is parsed as an unsigned integer.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.matterhorn.DuzyXML
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProduct
    {

        private string nameField;

        private string brandField;

        /// <summary>
        /// category_path is plain text, separate from the structured category element below, and
        /// the two are not cross-checked here.
        /// </summary>
        private string category_pathField;

        private productsProductCategory categoryField;

        private string colorField;

        private string typeField;

        /// <summary>
        /// Each string is the text of one image_url child inside images; the array is null when
        /// images is absent.
        /// </summary>
        private string[] imagesField;

        /// <summary>
        /// Kept as the raw feed text; any conversion to a number, including its decimal separator,
        /// is left to the caller.
        /// </summary>
        private string priceField;

        private string descriptionField;

        /// <summary>
        /// One productsProductOption per option child; null entries are not written back as nil
        /// elements.
        /// </summary>
        private productsProductOption[] optionsField;

        /// <summary>
        /// Attribute on the product element. A negative, non-integer or too-large value fails
        /// deserialization of the whole file, and a missing attribute leaves 0.
        /// </summary>
        private uint idField;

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
        public string brand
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

        /// <remarks/>
        public string category_path
        {
            get
            {
                return this.category_pathField;
            }
            set
            {
                this.category_pathField = value;
            }
        }

        /// <remarks/>
        public productsProductCategory category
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

        /// <remarks/>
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

        /// <remarks/>
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("image_url", IsNullable = false)]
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

        /// <remarks/>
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
        [System.Xml.Serialization.XmlArrayItemAttribute("option", IsNullable = false)]
        public productsProductOption[] options
        {
            get
            {
                return this.optionsField;
            }
            set
            {
                this.optionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint id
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
