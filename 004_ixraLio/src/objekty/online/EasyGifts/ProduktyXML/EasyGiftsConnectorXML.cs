/*
 * Maps the product XML of one supplier feed onto classes that XmlSerializer fills directly, one
 * class per nested section: a product, its base info, its attributes and its image links. Every
 * property is a plain accessor over a private field, so all parsing and validation happens inside
 * the serializer. Text fields keep the feed's exact text, while the bool and decimal fields are
 * parsed with invariant XML rules and throw on anything else. Optional integers use the
 * serializer's Specified convention, and repeated sections are read into lists wrapped in a parent
 * element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.EasyGifts.ProduktyXML
{
    /// <summary>
    /// Groups one product's sections; a section element missing from the XML leaves its property
    /// null, so callers must check before reading nested values.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class xmlProduct
    {
        private xmlProductBaseinfo baseinfoField;

        private xmlProductColor colorField;

        private xmlProductOrigincountry origincountryField;

        private xmlProductBrand brandField;

        private xmlProductAttributes attributesField;

        private xmlProductImages imagesField;

        private int additional_offerField;

        /// <summary>
        /// Companion flag for additional_offer, exposed through additional_offerSpecified below.
        /// </summary>
        private bool additional_offerFieldSpecified;

        private int last_addedField;

        private bool last_addedFieldSpecified;

        private System.Collections.Generic.List<xmlProductCategory> categoriesField;

        private string marking_sizeField;

        private List<xmlProductMarkgroup> markgroupsField;

        private System.Collections.Generic.List<xmlProductMaterial> materialsField;

        private List<xmlProductPackage> packagesField;

        private List<xmlProductSet> setsField;

        private string accessoriesField;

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

        public int additional_offer
        {
            get
            {
                return this.additional_offerField;
            }
            set
            {
                this.additional_offerField = value;
            }
        }

        /// <summary>
        /// XmlSerializer recognises the Specified suffix: reading sets it to true when the element
        /// is present, and writing omits the element while it is false. For example
        /// &lt;additional_offer&gt;0&lt;/additional_offer&gt; gives 0 and true, while no element
        /// gives 0 and false. XmlIgnore stops the flag from becoming an element itself.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additional_offerSpecified
        {
            get
            {
                return this.additional_offerFieldSpecified;
            }
            set
            {
                this.additional_offerFieldSpecified = value;
            }
        }

        public int last_added
        {
            get
            {
                return this.last_addedField;
            }
            set
            {
                this.last_addedField = value;
            }
        }

        /// <summary>
        /// Same Specified convention as additional_offerSpecified: true only when a last_added
        /// element was present in the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool last_addedSpecified
        {
            get
            {
                return this.last_addedFieldSpecified;
            }
            set
            {
                this.last_addedFieldSpecified = value;
            }
        }

        /// <summary>
        /// Read from a categories wrapper holding category children; stays null when the wrapper is
        /// missing, and is an empty list for an empty wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("category", IsNullable = false)]
        public System.Collections.Generic.List<xmlProductCategory> categories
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

        public string marking_size
        {
            get
            {
                return this.marking_sizeField;
            }
            set
            {
                this.marking_sizeField = value;
            }
        }

        /// <summary>
        /// Same wrapper pattern: markgroups holding markgroup children, null when absent.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("markgroup", IsNullable = false)]
        public System.Collections.Generic.List<xmlProductMarkgroup> markgroups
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
        /// Same wrapper pattern: materials holding material children, null when absent.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("material", IsNullable = false)]
        public System.Collections.Generic.List<xmlProductMaterial> materials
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

        /// <summary>
        /// Same wrapper pattern: packages holding package children, null when absent.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("package", IsNullable = false)]
        public System.Collections.Generic.List<xmlProductPackage> packages
        {
            get
            {
                return this.packagesField;
            }
            set
            {
                this.packagesField = value;
            }
        }

        /// <summary>
        /// Same wrapper pattern: sets holding set children, null when absent.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("set", IsNullable = false)]
        public System.Collections.Generic.List<xmlProductSet> sets
        {
            get
            {
                return this.setsField;
            }
            set
            {
                this.setsField = value;
            }
        }

        public string accessories
        {
            get
            {
                return this.accessoriesField;
            }
            set
            {
                this.accessoriesField = value;
            }
        }
    }

    /// <summary>
    /// All fields are text, so price and ean keep the feed's exact characters; an ean such as
    /// "0012345678905" keeps its leading zeros, and an empty element yields an empty string instead
    /// of failing.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class xmlProductBaseinfo
    {

        private string idFied;

        private string code_shortField;

        private string code_fullField;

        private string nameFied;

        private string introFied;

        private string priceFied;

        private string eanField;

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

        /// <summary>
        /// Kept as text, so identifiers with letters or leading zeros pass through unchanged.
        /// </summary>
        public string id
        {
            get
            {
                return this.idFied;
            }
            set
            {
                this.idFied = value;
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

        public string name
        {
            get
            {
                return this.nameFied;
            }
            set
            {
                this.nameFied = value;
            }
        }

        public string intro
        {
            get
            {
                return this.introFied;
            }
            set
            {
                this.introFied = value;
            }
        }

        /// <summary>
        /// Not parsed here; any conversion to a number, and the decimal separator that needs, is
        /// left to the caller.
        /// </summary>
        public string price
        {
            get
            {
                return this.priceFied;
            }
            set
            {
                this.priceFied = value;
            }
        }
    }

    /// <summary>
    /// Mixes text and parsed fields: size and weight stay as text, while isNew and the two pack
    /// values are parsed during deserialization and make it throw on bad input.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class xmlProductAttributes
    {

        /// <summary>
        /// Backs isNew; an absent element leaves it false.
        /// </summary>
        private bool newFied;

        private string sizeField;

        private string weightField;

        private decimal pack_smallFied;

        private decimal pack_largeFied;

        /// <summary>
        /// The element name comes from the property name, so this matches &lt;isNew&gt;, not
        /// &lt;new&gt;. Accepted values are "true", "false", "1" and "0"; anything else, including
        /// an empty element, throws.
        /// </summary>
        public bool isNew
        {
            get
            {
                return this.newFied;
            }
            set
            {
                this.newFied = value;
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

        /// <summary>
        /// Parsed with invariant rules: "0.5" works, while "0,5" or an empty element throws. An
        /// absent element leaves 0.
        /// </summary>
        public decimal pack_small
        {
            get
            {
                return this.pack_smallFied;
            }
            set
            {
                this.pack_smallFied = value;
            }
        }

        /// <summary>
        /// Same decimal rules as pack_small.
        /// </summary>
        public decimal pack_large
        {
            get
            {
                return this.pack_largeFied;
            }
            set
            {
                this.pack_largeFied = value;
            }
        }
    }

    /// <summary>
    /// Holds up to ten image links in fixed slots named image1 to image10; a slot with no matching
    /// element stays null, and any further image element such as image11 is ignored.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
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
        /// These one-line accessors behave exactly like the expanded ones for image1 to image5.
        /// </summary>
        public string image6 { get { return this.image6Field; } set { this.image6Field = value; } }

        public string image7 { get { return this.image7Field; } set { this.image7Field = value; } }

        public string image8 { get { return this.image8Field; } set { this.image8Field = value; } }

        public string image9 { get { return this.image9Field; } set { this.image9Field = value; } }

        public string image10 { get { return this.image10Field; } set { this.image10Field = value; } }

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
    }
}
