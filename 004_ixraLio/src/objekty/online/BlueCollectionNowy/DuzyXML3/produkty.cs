/*
 * Binds a products root element to objects for XmlSerializer. The root carries info and
 * last_update_time attributes and repeats product elements. Each product becomes a productsProduct
 * whose child elements turn into nested objects. Most nested types hold one string per pl, en, de,
 * fr, cz and nl child element, and some add an extra attribute. Price holds one string each for
 * the pln, eur, chf and czk elements, plus two attributes. Only productsProductWeight parses a
 * number, from its element text, so a malformed product weight makes the whole read throw, while
 * every other value, prices included, arrives as unconverted text. Names match property names
 * exactly and case-sensitively.
 */
using System;
namespace ixraLio.objekty.online.BlueCollectionNowy.DuzyXML3
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class products
    {

        /// <summary>
        /// Filled from product elements that follow one another directly under the root, with no
        /// wrapping list element. It is null on a new instance, so check before looping.
        /// </summary>
        private productsProduct[] productField;

        /// <summary>
        /// Read from the root element's info attribute rather than from a child element. It is null
        /// when the attribute is missing.
        /// </summary>
        private string infoField;

        /// <summary>
        /// Kept as the attribute's text and not converted to a date. A badly formed value never
        /// stops deserialization, and any date parsing or format handling falls to the caller.
        /// </summary>
        private string last_update_timeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("product")]
        public productsProduct[] product
        {
            get
            {
                return this.productField;
            }
            set
            {
                // The setter keeps the array reference itself, so later changes to that array are
                // visible here.
                this.productField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string info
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string last_update_time
        {
            get
            {
                return this.last_update_timeField;
            }
            set
            {
                this.last_update_timeField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class productsProduct
    {

        /// <summary>
        /// index is a plain child element here, not a nested object, so it arrives as the raw text
        /// of the index element.
        /// </summary>
        private string indexField;

        /// <summary>
        /// Null when the product has no name element. When present, each pl, en, de, fr, cz and nl
        /// child fills the string of the same name, and a missing child leaves only that one null.
        /// </summary>
        private productsProductName nameField;

        /// <summary>
        /// Every pln, eur, chf and czk value is kept as text, so a caller computing with prices
        /// must parse them and choose a decimal separator. A value such as "12,50" deserializes
        /// unchanged.
        /// </summary>
        private productsProductPrice priceField;

        /// <summary>
        /// Uses the same per-element layout as name. A description missing under one child tag does
        /// not affect the others.
        /// </summary>
        private productsProductDescription descriptionField;

        /// <summary>
        /// made_of has its own class with the same six string children, so its values never share
        /// storage with name or description.
        /// </summary>
        private productsProductMade_of made_ofField;

        /// <summary>
        /// The de member of measurements is typed object, unlike its five siblings. Code that reads
        /// measurements as strings must treat de separately.
        /// </summary>
        private productsProductMeasurements measurementsField;

        /// <summary>
        /// The fr member of category is object rather than string; the other five children are
        /// strings.
        /// </summary>
        private productsProductCategory categoryField;

        /// <summary>
        /// subcategory has no fr member. An fr element inside subcategory finds no property and is
        /// skipped as an unknown element instead of being stored.
        /// </summary>
        private productsProductSubcategory subcategoryField;

        /// <summary>
        /// All six children of product_marking are strings, unlike case_marking, whose fr is
        /// object.
        /// </summary>
        private productsProductProduct_marking product_markingField;

        /// <summary>
        /// The fr member of case_marking is typed object, so reading the six values uniformly as
        /// text needs a type check on fr.
        /// </summary>
        private productsProductCase_marking case_markingField;

        /// <summary>
        /// package carries six text children plus a package_list_file attribute, read from the
        /// package element's own start tag.
        /// </summary>
        private productsProductPackage packageField;

        /// <summary>
        /// Same shape as package, with colour_list_file as its attribute.
        /// </summary>
        private productsProductProduct_colour product_colourField;

        /// <summary>
        /// Catalogue page kept as text, so a non-numeric page label deserializes without error.
        /// </summary>
        private string page_in_catalogueField;

        /// <summary>
        /// The one value in this model parsed as a number: the weight text becomes a decimal, and
        /// its unit comes from an attribute on the same element.
        /// </summary>
        private productsProductWeight weightField;

        /// <summary>
        /// Carton measurements are a single plain string, not the six-child structure used for
        /// product measurements.
        /// </summary>
        private string cartbox_measurementsField;

        /// <summary>
        /// Same unit-attribute layout as weight, but the value is kept as text. So an empty or
        /// comma-decimal carton weight deserializes where the same text in weight would throw.
        /// </summary>
        private productsProductCartbox_weight cartbox_weightField;

        /// <summary>
        /// Quantity kept as text; turning "100" into a number is left to the caller.
        /// </summary>
        private string quantity_in_cartboxField;

        /// <summary>
        /// Stored as text, which keeps leading zeros: "0123" stays "0123", where an int would have
        /// read 123.
        /// </summary>
        private string customs_codeField;

        /// <remarks/>
        public string index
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

        /// <remarks/>
        public productsProductName name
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
        public productsProductPrice price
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
        public productsProductDescription description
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
        public productsProductMade_of made_of
        {
            get
            {
                return this.made_ofField;
            }
            set
            {
                this.made_ofField = value;
            }
        }

        /// <remarks/>
        public productsProductMeasurements measurements
        {
            get
            {
                return this.measurementsField;
            }
            set
            {
                this.measurementsField = value;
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
        public productsProductSubcategory subcategory
        {
            get
            {
                return this.subcategoryField;
            }
            set
            {
                this.subcategoryField = value;
            }
        }

        /// <remarks/>
        public productsProductProduct_marking product_marking
        {
            get
            {
                return this.product_markingField;
            }
            set
            {
                this.product_markingField = value;
            }
        }

        /// <remarks/>
        public productsProductCase_marking case_marking
        {
            get
            {
                return this.case_markingField;
            }
            set
            {
                this.case_markingField = value;
            }
        }

        /// <remarks/>
        public productsProductPackage package
        {
            get
            {
                return this.packageField;
            }
            set
            {
                this.packageField = value;
            }
        }

        /// <remarks/>
        public productsProductProduct_colour product_colour
        {
            get
            {
                return this.product_colourField;
            }
            set
            {
                this.product_colourField = value;
            }
        }

        /// <remarks/>
        public string page_in_catalogue
        {
            get
            {
                return this.page_in_catalogueField;
            }
            set
            {
                this.page_in_catalogueField = value;
            }
        }

        /// <remarks/>
        public productsProductWeight weight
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
        public string cartbox_measurements
        {
            get
            {
                return this.cartbox_measurementsField;
            }
            set
            {
                this.cartbox_measurementsField = value;
            }
        }

        /// <remarks/>
        public productsProductCartbox_weight cartbox_weight
        {
            get
            {
                return this.cartbox_weightField;
            }
            set
            {
                this.cartbox_weightField = value;
            }
        }

        /// <remarks/>
        public string quantity_in_cartbox
        {
            get
            {
                return this.quantity_in_cartboxField;
            }
            set
            {
                this.quantity_in_cartboxField = value;
            }
        }

        /// <remarks/>
        public string customs_code
        {
            get
            {
                return this.customs_codeField;
            }
            set
            {
                this.customs_codeField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class productsProductName
    {

        /// <summary>
        /// Each of these six fields backs a property bound to the child element of the same
        /// lowercase name. A missing child leaves its field null, and a child with any other name
        /// is ignored.
        /// </summary>
        private string plField;

        private string enField;

        private string deField;

        private string frField;

        private string czField;

        private string nlField;

        /// <remarks/>
        public string pl
        {
            get
            {
                return this.plField;
            }
            set
            {
                this.plField = value;
            }
        }

        /// <remarks/>
        public string en
        {
            get
            {
                return this.enField;
            }
            set
            {
                this.enField = value;
            }
        }

        /// <remarks/>
        public string de
        {
            get
            {
                return this.deField;
            }
            set
            {
                this.deField = value;
            }
        }

        /// <remarks/>
        public string fr
        {
            get
            {
                return this.frField;
            }
            set
            {
                this.frField = value;
            }
        }

        /// <remarks/>
        public string cz
        {
            get
            {
                return this.czField;
            }
            set
            {
                this.czField = value;
            }
        }

        /// <remarks/>
        public string nl
        {
            get
            {
                return this.nlField;
            }
            set
            {
                this.nlField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class productsProductPrice
    {

        /// <summary>
        /// pln, eur, chf and czk are child elements read as text with no validation. An empty
        /// element gives an empty string and a missing one gives null.
        /// </summary>
        private string plnField;

        private string eurField;

        private string chfField;

        private string czkField;

        /// <summary>
        /// info and no_discount_file are attributes on the price element itself. They are separate
        /// from the root's info attribute despite the shared name.
        /// </summary>
        private string infoField;

        private string no_discount_fileField;

        /// <remarks/>
        public string pln
        {
            get
            {
                return this.plnField;
            }
            set
            {
                this.plnField = value;
            }
        }

        /// <remarks/>
        public string eur
        {
            get
            {
                return this.eurField;
            }
            set
            {
                this.eurField = value;
            }
        }

        /// <remarks/>
        public string chf
        {
            get
            {
                return this.chfField;
            }
            set
            {
                this.chfField = value;
            }
        }

        /// <remarks/>
        public string czk
        {
            get
            {
                return this.czkField;
            }
            set
            {
                this.czkField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string info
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string no_discount_file
        {
            get
            {
                return this.no_discount_fileField;
            }
            set
            {
                this.no_discount_fileField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class productsProductDescription
    {

        /// <summary>
        /// Same six-string pattern as productsProductName. The two are distinct types, so an
        /// instance of one cannot be assigned where the other is expected.
        /// </summary>
        private string plField;

        private string enField;

        private string deField;

        private string frField;

        private string czField;

        private string nlField;

        /// <remarks/>
        public string pl
        {
            get
            {
                return this.plField;
            }
            set
            {
                this.plField = value;
            }
        }

        /// <remarks/>
        public string en
        {
            get
            {
                return this.enField;
            }
            set
            {
                this.enField = value;
            }
        }

        /// <remarks/>
        public string de
        {
            get
            {
                return this.deField;
            }
            set
            {
                this.deField = value;
            }
        }

        /// <remarks/>
        public string fr
        {
            get
            {
                return this.frField;
            }
            set
            {
                this.frField = value;
            }
        }

        /// <remarks/>
        public string cz
        {
            get
            {
                return this.czField;
            }
            set
            {
                this.czField = value;
            }
        }

        /// <remarks/>
        public string nl
        {
            get
            {
                return this.nlField;
            }
            set
            {
                this.nlField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class productsProductMade_of
    {

        /// <summary>
        /// Six independent strings, each filled only from its own child element under made_of.
        /// </summary>
        private string plField;

        private string enField;

        private string deField;

        private string frField;

        private string czField;

        private string nlField;

        /// <remarks/>
        public string pl
        {
            get
            {
                return this.plField;
            }
            set
            {
                this.plField = value;
            }
        }

        /// <remarks/>
        public string en
        {
            get
            {
                return this.enField;
            }
            set
            {
                this.enField = value;
            }
        }

        /// <remarks/>
        public string de
        {
            get
            {
                return this.deField;
            }
            set
            {
                this.deField = value;
            }
        }

        /// <remarks/>
        public string fr
        {
            get
            {
                return this.frField;
            }
            set
            {
                this.frField = value;
            }
        }

        /// <remarks/>
        public string cz
        {
            get
            {
                return this.czField;
            }
            set
            {
                this.czField = value;
            }
        }

        /// <remarks/>
        public string nl
        {
            get
            {
                return this.nlField;
            }
            set
            {
                this.nlField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class productsProductMeasurements
    {

        /// <summary>
        /// pl, en, fr, cz and nl are strings here; only de differs in type.
        /// </summary>
        private string plField;

        private string enField;

        /// <summary>
        /// Typed object, so the serializer may not return the de content as a string. Callers must
        /// check the runtime type before treating it as text.
        /// </summary>
        private object deField;

        private string frField;

        private string czField;

        private string nlField;

        /// <remarks/>
        public string pl
        {
            get
            {
                return this.plField;
            }
            set
            {
                this.plField = value;
            }
        }

        /// <remarks/>
        public string en
        {
            get
            {
                return this.enField;
            }
            set
            {
                this.enField = value;
            }
        }

        /// <remarks/>
        public object de
        {
            get
            {
                return this.deField;
            }
            set
            {
                this.deField = value;
            }
        }

        /// <remarks/>
        public string fr
        {
            get
            {
                return this.frField;
            }
            set
            {
                this.frField = value;
            }
        }

        /// <remarks/>
        public string cz
        {
            get
            {
                return this.czField;
            }
            set
            {
                this.czField = value;
            }
        }

        /// <remarks/>
        public string nl
        {
            get
            {
                return this.nlField;
            }
            set
            {
                this.nlField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class productsProductCategory
    {

        /// <summary>
        /// Five of the six category children are plain strings; fr below is the exception.
        /// </summary>
        private string plField;

        private string enField;

        private string deField;

        /// <summary>
        /// Same object typing as the de member of measurements, applied here to fr.
        /// </summary>
        private object frField;

        private string czField;

        private string nlField;

        /// <remarks/>
        public string pl
        {
            get
            {
                return this.plField;
            }
            set
            {
                this.plField = value;
            }
        }

        /// <remarks/>
        public string en
        {
            get
            {
                return this.enField;
            }
            set
            {
                this.enField = value;
            }
        }

        /// <remarks/>
        public string de
        {
            get
            {
                return this.deField;
            }
            set
            {
                this.deField = value;
            }
        }

        /// <remarks/>
        public object fr
        {
            get
            {
                return this.frField;
            }
            set
            {
                this.frField = value;
            }
        }

        /// <remarks/>
        public string cz
        {
            get
            {
                return this.czField;
            }
            set
            {
                this.czField = value;
            }
        }

        /// <remarks/>
        public string nl
        {
            get
            {
                return this.nlField;
            }
            set
            {
                this.nlField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class productsProductSubcategory
    {

        /// <summary>
        /// Only five fields and no fr, so an fr value under subcategory is lost on reading and
        /// never written back.
        /// </summary>
        private string plField;

        private string enField;

        private string deField;

        private string czField;

        private string nlField;

        /// <remarks/>
        public string pl
        {
            get
            {
                return this.plField;
            }
            set
            {
                this.plField = value;
            }
        }

        /// <remarks/>
        public string en
        {
            get
            {
                return this.enField;
            }
            set
            {
                this.enField = value;
            }
        }

        /// <remarks/>
        public string de
        {
            get
            {
                return this.deField;
            }
            set
            {
                this.deField = value;
            }
        }

        /// <remarks/>
        public string cz
        {
            get
            {
                return this.czField;
            }
            set
            {
                this.czField = value;
            }
        }

        /// <remarks/>
        public string nl
        {
            get
            {
                return this.nlField;
            }
            set
            {
                this.nlField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class productsProductProduct_marking
    {

        /// <summary>
        /// Six string fields with no exceptions, so every child of product_marking reads as text.
        /// </summary>
        private string plField;

        private string enField;

        private string deField;

        private string frField;

        private string czField;

        private string nlField;

        /// <remarks/>
        public string pl
        {
            get
            {
                return this.plField;
            }
            set
            {
                this.plField = value;
            }
        }

        /// <remarks/>
        public string en
        {
            get
            {
                return this.enField;
            }
            set
            {
                this.enField = value;
            }
        }

        /// <remarks/>
        public string de
        {
            get
            {
                return this.deField;
            }
            set
            {
                this.deField = value;
            }
        }

        /// <remarks/>
        public string fr
        {
            get
            {
                return this.frField;
            }
            set
            {
                this.frField = value;
            }
        }

        /// <remarks/>
        public string cz
        {
            get
            {
                return this.czField;
            }
            set
            {
                this.czField = value;
            }
        }

        /// <remarks/>
        public string nl
        {
            get
            {
                return this.nlField;
            }
            set
            {
                this.nlField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class productsProductCase_marking
    {

        /// <summary>
        /// Only fr differs in type; the other five children of case_marking are strings.
        /// </summary>
        private string plField;

        private string enField;

        private string deField;

        /// <summary>
        /// Typed object. When a plain string is assigned here and then serialized, XmlSerializer
        /// writes it with an xsi:type attribute, unlike the string-typed siblings.
        /// </summary>
        private object frField;

        private string czField;

        private string nlField;

        /// <remarks/>
        public string pl
        {
            get
            {
                return this.plField;
            }
            set
            {
                this.plField = value;
            }
        }

        /// <remarks/>
        public string en
        {
            get
            {
                return this.enField;
            }
            set
            {
                this.enField = value;
            }
        }

        /// <remarks/>
        public string de
        {
            get
            {
                return this.deField;
            }
            set
            {
                this.deField = value;
            }
        }

        /// <remarks/>
        public object fr
        {
            get
            {
                return this.frField;
            }
            set
            {
                this.frField = value;
            }
        }

        /// <remarks/>
        public string cz
        {
            get
            {
                return this.czField;
            }
            set
            {
                this.czField = value;
            }
        }

        /// <remarks/>
        public string nl
        {
            get
            {
                return this.nlField;
            }
            set
            {
                this.nlField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class productsProductPackage
    {

        /// <summary>
        /// The six text children of package, each null when its element is absent.
        /// </summary>
        private string plField;

        private string enField;

        private string deField;

        private string frField;

        private string czField;

        private string nlField;

        /// <summary>
        /// Comes from an attribute on the package element, so it is set even when all six child
        /// elements are missing.
        /// </summary>
        private string package_list_fileField;

        /// <remarks/>
        public string pl
        {
            get
            {
                return this.plField;
            }
            set
            {
                this.plField = value;
            }
        }

        /// <remarks/>
        public string en
        {
            get
            {
                return this.enField;
            }
            set
            {
                this.enField = value;
            }
        }

        /// <remarks/>
        public string de
        {
            get
            {
                return this.deField;
            }
            set
            {
                this.deField = value;
            }
        }

        /// <remarks/>
        public string fr
        {
            get
            {
                return this.frField;
            }
            set
            {
                this.frField = value;
            }
        }

        /// <remarks/>
        public string cz
        {
            get
            {
                return this.czField;
            }
            set
            {
                this.czField = value;
            }
        }

        /// <remarks/>
        public string nl
        {
            get
            {
                return this.nlField;
            }
            set
            {
                this.nlField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string package_list_file
        {
            get
            {
                return this.package_list_fileField;
            }
            set
            {
                this.package_list_fileField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class productsProductProduct_colour
    {

        /// <summary>
        /// The six text children of product_colour, following the same pattern as package.
        /// </summary>
        private string plField;

        private string enField;

        private string deField;

        private string frField;

        private string czField;

        private string nlField;

        /// <summary>
        /// Read from the colour_list_file attribute on the product_colour element, independent of
        /// its child elements.
        /// </summary>
        private string colour_list_fileField;

        /// <remarks/>
        public string pl
        {
            get
            {
                return this.plField;
            }
            set
            {
                this.plField = value;
            }
        }

        /// <remarks/>
        public string en
        {
            get
            {
                return this.enField;
            }
            set
            {
                this.enField = value;
            }
        }

        /// <remarks/>
        public string de
        {
            get
            {
                return this.deField;
            }
            set
            {
                this.deField = value;
            }
        }

        /// <remarks/>
        public string fr
        {
            get
            {
                return this.frField;
            }
            set
            {
                this.frField = value;
            }
        }

        /// <remarks/>
        public string cz
        {
            get
            {
                return this.czField;
            }
            set
            {
                this.czField = value;
            }
        }

        /// <remarks/>
        public string nl
        {
            get
            {
                return this.nlField;
            }
            set
            {
                this.nlField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string colour_list_file
        {
            get
            {
                return this.colour_list_fileField;
            }
            set
            {
                this.colour_list_fileField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class productsProductWeight
    {

        /// <summary>
        /// Taken from the weight element's unit attribute. Nothing links it to Value, so a caller
        /// comparing weights has to check it.
        /// </summary>
        private string unitField;

        /// <summary>
        /// Parsed from the element text with invariant rules: "0.35" reads as 0.35, while "0,35"
        /// makes deserialization throw. A new instance starts at 0.
        /// </summary>
        private decimal valueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string unit
        {
            get
            {
                return unitField;
            }
            set
            {
                unitField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public decimal Value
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

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class productsProductCartbox_weight
    {

        /// <summary>
        /// Read from the unit attribute of cartbox_weight, as plain text with no set of allowed
        /// values.
        /// </summary>
        private string unitField;

        /// <summary>
        /// Carton weight text stays a string, so "0,35" is accepted as written and any conversion
        /// happens in the caller.
        /// </summary>
        private string valueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string unit
        {
            get
            {
                return this.unitField;
            }
            set
            {
                this.unitField = value;
            }
        }

        /// <remarks/>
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
