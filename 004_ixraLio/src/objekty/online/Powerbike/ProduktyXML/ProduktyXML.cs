/*
 * Describes one product item of a product feed. Number is an unsigned integer, Details is untyped,
 * and almost every other value is text. Attributes and Photos are wrapped lists whose children are
 * item elements. Each attribute entry becomes an itemsItemItem holding an Allegro id, a name and a
 * value. With no explicit element names except on the arrays, every property binds to a child
 * element of identical name.
 */
using System;

namespace ixraLio.objekty.online.Powerbike.ProduktyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class itemsItem
    {

        /// <summary>
        /// Number is a uint, so a negative or non-numeric element aborts deserialization of the
        /// whole document.
        /// </summary>
        private uint numberField;

        private string statusField;

        private string indexField;

        private string modelNameField;

        private string producerField;

        /// <summary>
        /// The price is kept as text, so loading never fails on its format. The caller must parse
        /// it and pick the culture for the decimal separator.
        /// </summary>
        private string grossPriceField;

        private string umField;

        private string availabilityField;

        private string eANField;

        private string infoField;

        /// <summary>
        /// The VAT rate is also text, so any rate notation loads as it stands.
        /// </summary>
        private string vatField;

        /// <summary>
        /// These WWW fields are separate elements from Index, Model, Size and Color further down
        /// and are read independently.
        /// </summary>
        private string wWWIndexField;

        private string wWWModelField;

        private string wWWSizeField;

        private string wWWColorField;

        /// <summary>
        /// An untyped element arrives as an XmlNode array, or as null when absent, so readers must
        /// inspect the nodes.
        /// </summary>
        private object detailsField;

        /// <summary>
        /// DeliveryDate is kept as text rather than DateTime, so empty or free-form dates load
        /// without error.
        /// </summary>
        private string deliveryDateField;

        private string allegroCategoryNameField;

        private string allegroCategoryIdField;

        /// <summary>
        /// attributesField is filled from the Attributes wrapper element. Each child item becomes
        /// one itemsItemItem.
        /// </summary>
        private itemsItemItem[] attributesField;

        private string modelField;

        private string colorField;

        private string sizeField;

        private itemsItemCategorieLeafs categorieLeafsField;

        private string[] photosField;

        public uint Number
        {
            get
            {
                return this.numberField;
            }
            set
            {
                this.numberField = value;
            }
        }

        public string Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        public string Index
        {
            get
            {
                return this.indexField;
            }
            set
            {
                this.indexField = value;
            }
        }

        public string ModelName
        {
            get
            {
                return this.modelNameField;
            }
            set
            {
                this.modelNameField = value;
            }
        }

        public string Producer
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

        public string GrossPrice
        {
            get
            {
                return this.grossPriceField;
            }
            set
            {
                this.grossPriceField = value;
            }
        }

        public string Um
        {
            get
            {
                return this.umField;
            }
            set
            {
                this.umField = value;
            }
        }

        public string Availability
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

        public string EAN
        {
            get
            {
                return this.eANField;
            }
            set
            {
                this.eANField = value;
            }
        }

        public string Info
        {
            get
            {
                return this.infoField;
            }
            set
            {
                this.infoField = value;
            }
        }

        public string Vat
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

        public string WWWIndex
        {
            get
            {
                return this.wWWIndexField;
            }
            set
            {
                this.wWWIndexField = value;
            }
        }

        public string WWWModel
        {
            get
            {
                return this.wWWModelField;
            }
            set
            {
                this.wWWModelField = value;
            }
        }

        public string WWWSize
        {
            get
            {
                return this.wWWSizeField;
            }
            set
            {
                this.wWWSizeField = value;
            }
        }

        public string WWWColor
        {
            get
            {
                return this.wWWColorField;
            }
            set
            {
                this.wWWColorField = value;
            }
        }

        public object Details
        {
            get
            {
                return this.detailsField;
            }
            set
            {
                this.detailsField = value;
            }
        }

        public string DeliveryDate
        {
            get
            {
                return this.deliveryDateField;
            }
            set
            {
                this.deliveryDateField = value;
            }
        }

        public string AllegroCategoryName
        {
            get
            {
                return this.allegroCategoryNameField;
            }
            set
            {
                this.allegroCategoryNameField = value;
            }
        }

        public string AllegroCategoryId
        {
            get
            {
                return this.allegroCategoryIdField;
            }
            set
            {
                this.allegroCategoryIdField = value;
            }
        }

        /// <summary>
        /// The Attributes element is a wrapper whose repeated item children each become an
        /// itemsItemItem. IsNullable = false means entries are never treated as xsi:nil. When the
        /// wrapper element is missing, the property stays null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable = false)]
        public itemsItemItem[] Attributes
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

        public string Model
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

        public string Color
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

        public string Size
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

        public itemsItemCategorieLeafs CategorieLeafs
        {
            get
            {
                return this.categorieLeafsField;
            }
            set
            {
                this.categorieLeafsField = value;
            }
        }

        /// <summary>
        /// Photos works like Attributes: each item child under the Photos element contributes its
        /// text as one string. A missing Photos element leaves the array null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable = false)]
        public string[] Photos
        {
            get
            {
                return this.photosField;
            }
            set
            {
                this.photosField = value;
            }
        }
    }

    /// <summary>
    /// Type of an item nested inside an item's Attributes, which is why the name repeats Item. All
    /// three values are text.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class itemsItemItem
    {

        private string idAllegroField;

        private string atrNameField;

        private string atrValueField;

        /// <summary>
        /// The Allegro attribute id is kept as text, so empty ids are allowed.
        /// </summary>
        public string IdAllegro
        {
            get
            {
                return this.idAllegroField;
            }
            set
            {
                this.idAllegroField = value;
            }
        }

        public string AtrName
        {
            get
            {
                return this.atrNameField;
            }
            set
            {
                this.atrNameField = value;
            }
        }

        public string AtrValue
        {
            get
            {
                return this.atrValueField;
            }
            set
            {
                this.atrValueField = value;
            }
        }
    }
}
