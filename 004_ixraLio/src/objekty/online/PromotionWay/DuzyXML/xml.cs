/*
 * Defines the nested product record of the full product feed for XML deserialization. xmlProduct
 * is the per-product element and holds child objects rather than flat strings: xmlProductBaseinfo
 * for codes, name and intro, xmlProductAttributes for size, weight and packing values,
 * xmlProductImages for ten image strings, plus two wrapped arrays. Any child object or array stays
 * null when its element is missing from an entry, so callers must check before reaching into it.
 */
namespace ixraLio.objekty.online.PromotionWay.DuzyXML
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class xmlProduct
    {
        /// <summary>
        /// Each complex child binds to one element named like its property, and that element's own
        /// children fill the nested object.
        /// </summary>
        private xmlProductBaseinfo baseinfoField;

        /// <summary>
        /// url is the only plain string directly on the product; every other member is typed as a
        /// nested class or an array.
        /// </summary>
        private string urlField;

        private xmlProductColor colorField;

        private xmlProductOrigincountry origincountryField;

        private xmlProductBrand brandField;

        private xmlProductAttributes attributesField;

        private xmlProductImages imagesField;

        /// <summary>
        /// Arrays rather than lists: the serializer builds a new array sized to the items it reads.
        /// </summary>
        private xmlProductCategory[] categoriesField;

        private xmlProductMarkgroup[] markgroupsField;

        private xmlProductMaterials materialsField;

        public xmlProductBaseinfo baseinfo
        {
            get
            {
                return this.baseinfoField;
            }
            set
            {
                this.baseinfoField = value;
            }
        }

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

        public xmlProductColor color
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

        public xmlProductOrigincountry origincountry
        {
            get
            {
                return this.origincountryField;
            }
            set
            {
                this.origincountryField = value;
            }
        }

        public xmlProductBrand brand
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

        /// <summary>
        /// attributes is a nested object, not a set of XML attributes: it binds to a child element
        /// named attributes.
        /// </summary>
        public xmlProductAttributes attributes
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

        /// <summary>
        /// images groups the ten image strings in one child element rather than repeating image
        /// elements on the product.
        /// </summary>
        public xmlProductImages images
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
        /// Read as a categories wrapper element holding category items; an absent wrapper leaves
        /// the array null, while an empty one gives a zero-length array.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("category", IsNullable = false)]
        public xmlProductCategory[] categories
        {
            get
            {
                return this.categoriesField;
            }
            set
            {
                this.categoriesField = value;
            }
        }

        /// <summary>
        /// Same wrapper layout as categories, with markgroup items; the items are not marked
        /// nullable, so the serializer writes no xsi:nil for them.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("markgroup", IsNullable = false)]
        public xmlProductMarkgroup[] markgroups
        {
            get
            {
                return this.markgroupsField;
            }
            set
            {
                this.markgroupsField = value;
            }
        }

        /// <summary>
        /// materials is a single object, unlike categories and markgroups, so it maps to one
        /// materials element per product.
        /// </summary>
        public xmlProductMaterials materials
        {
            get
            {
                return this.materialsField;
            }
            set
            {
                this.materialsField = value;
            }
        }
    }

    /// <summary>
    /// Identity and naming block of a product.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class xmlProductBaseinfo
    {
        /// <summary>
        /// A missing id element leaves 0; empty or non-numeric text makes deserialization of the
        /// entire document fail.
        /// </summary>
        private int idField;

        /// <summary>
        /// code_short and code_full are both kept as given; neither is derived from the other.
        /// </summary>
        private string code_shortField;

        private string code_fullField;

        private string nameField;

        private string introField;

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

        public string code_short
        {
            get
            {
                return this.code_shortField;
            }
            set
            {
                this.code_shortField = value;
            }
        }

        public string code_full
        {
            get
            {
                return this.code_fullField;
            }
            set
            {
                this.code_fullField = value;
            }
        }

        /// <summary>
        /// name and intro are plain text after entity decoding; any embedded HTML is left as it is.
        /// </summary>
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

        public string intro
        {
            get
            {
                return this.introField;
            }
            set
            {
                this.introField = value;
            }
        }
    }

    /// <summary>
    /// Attribute block of a product; all six values are strings, with no unit or range checks.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class xmlProductAttributes
    {
        private string newField;

        private string sizeField;

        private string weightField;

        private string duty_numberField;

        private string pack_smallField;

        private string pack_largeField;

        /// <summary>
        /// The @ prefix lets the C# keyword new serve as a property name; it binds to an element
        /// literally named new.
        /// </summary>
        public string @new
        {
            get
            {
                return this.newField;
            }
            set
            {
                this.newField = value;
            }
        }

        /// <summary>
        /// size here is free text, apart from the size strings that the price and stock records
        /// carry on their own.
        /// </summary>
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

        /// <summary>
        /// weight is text, so a caller converting it must handle null, empty text and
        /// culture-dependent decimal separators.
        /// </summary>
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

        public string duty_number
        {
            get
            {
                return this.duty_numberField;
            }
            set
            {
                this.duty_numberField = value;
            }
        }

        /// <summary>
        /// pack_small and pack_large are separate strings; no relation between them is checked.
        /// </summary>
        public string pack_small
        {
            get
            {
                return this.pack_smallField;
            }
            set
            {
                this.pack_smallField = value;
            }
        }

        public string pack_large
        {
            get
            {
                return this.pack_largeField;
            }
            set
            {
                this.pack_largeField = value;
            }
        }
    }

    /// <summary>
    /// Ten fixed image slots rather than an array; an element beyond image10 has no property and is
    /// ignored, and unused slots stay null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class xmlProductImages
    {
        private string image1Field;

        private string image2Field;

        private string image3Field;

        private string image4Field;

        private string image5Field;

        private string image6Field;

        private string image7Field;

        private string image8Field;

        private string image9Field;

        private string image10Field;

        /// <summary>
        /// Names are lower-case with no separator, so only elements spelled image1 through image10
        /// bind here.
        /// </summary>
        public string image1
        {
            get
            {
                return this.image1Field;
            }
            set
            {
                this.image1Field = value;
            }
        }

        public string image2
        {
            get
            {
                return this.image2Field;
            }
            set
            {
                this.image2Field = value;
            }
        }

        public string image3
        {
            get
            {
                return this.image3Field;
            }
            set
            {
                this.image3Field = value;
            }
        }

        public string image4
        {
            get
            {
                return this.image4Field;
            }
            set
            {
                this.image4Field = value;
            }
        }

        public string image5
        {
            get
            {
                return this.image5Field;
            }
            set
            {
                this.image5Field = value;
            }
        }

        public string image6
        {
            get
            {
                return this.image6Field;
            }
            set
            {
                this.image6Field = value;
            }
        }

        public string image7
        {
            get
            {
                return this.image7Field;
            }
            set
            {
                this.image7Field = value;
            }
        }

        public string image8
        {
            get
            {
                return this.image8Field;
            }
            set
            {
                this.image8Field = value;
            }
        }

        public string image9
        {
            get
            {
                return this.image9Field;
            }
            set
            {
                this.image9Field = value;
            }
        }

        /// <summary>
        /// Last slot; supporting more images means adding properties, not resizing a collection.
        /// </summary>
        public string image10
        {
            get
            {
                return this.image10Field;
            }
            set
            {
                this.image10Field = value;
            }
        }
    }
}
