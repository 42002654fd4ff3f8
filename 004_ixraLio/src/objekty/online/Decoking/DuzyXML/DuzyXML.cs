/*
 * Maps a product catalogue XML onto classes for XmlSerializer. A product holds category,
 * descriptive text and a colours element; each colour holds image and modification lists; each
 * modification carries a title, dimensions, attributes, prices and quantity. Properties pass
 * straight through to private fields, so the serializer fills them while reading and callers read
 * them afterwards. Hyphenated XML names are bound with XmlElementAttribute, and properties without
 * it use their own name as the element name. Numeric properties are parsed during deserialization,
 * so text outside a type's range makes the whole read fail, not just one field.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Decoking.DuzyXML
{
    /// <summary>
    /// Anonymous schema type: the serializer binds it to whatever element its owning property
    /// names, so this class has no element name of its own.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProduct
    {

        /// <summary>
        /// Held as byte, so category-id must be an integer from 0 to 255; text 12 reads as 12,
        /// while 300, -1 or 12.5 makes the whole deserialization throw.
        /// </summary>
        private byte categoryidField;

        /// <summary>
        /// The text fields keep element content as read; an absent element leaves its field null
        /// because none has an initializer.
        /// </summary>
        private string categorynameField;

        private string titleField;

        private string longdescriptionField;

        private string manufacturerField;

        private string markField;

        private string fabricmaterialField;

        private string washinstructionField;

        /// <summary>
        /// One colours element per product; it stays null when the product has none, so callers
        /// must check it before walking the colours.
        /// </summary>
        private productsProductColours coloursField;

        /// <summary>
        /// The hyphenated element name category-id cannot be a C# identifier, so the attribute
        /// binds it to categoryid.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("category-id")]
        public byte categoryid
        {
            get
            {
                return this.categoryidField;
            }
            set
            {
                this.categoryidField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("category-name")]
        public string categoryname
        {
            get
            {
                return this.categorynameField;
            }
            set
            {
                this.categorynameField = value;
            }
        }

        /// <summary>
        /// No attribute here, so the element must be named title exactly; XML names are
        /// case-sensitive, and an element named Title would be skipped as unknown.
        /// </summary>
        public string title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                this.titleField = value;
            }
        }

        /// <summary>
        /// Binds long-description; its whole text content becomes one string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("long-description")]
        public string longdescription
        {
            get
            {
                return this.longdescriptionField;
            }
            set
            {
                this.longdescriptionField = value;
            }
        }

        /// <summary>
        /// manufacturer and mark use their property names as element names, matched
        /// case-sensitively.
        /// </summary>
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

        public string mark
        {
            get
            {
                return this.markField;
            }
            set
            {
                this.markField = value;
            }
        }

        /// <summary>
        /// fabric-material and wash-instruction need the attribute for the same hyphen reason as
        /// category-id.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("fabric-material")]
        public string fabricmaterial
        {
            get
            {
                return this.fabricmaterialField;
            }
            set
            {
                this.fabricmaterialField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("wash-instruction")]
        public string washinstruction
        {
            get
            {
                return this.washinstructionField;
            }
            set
            {
                this.washinstructionField = value;
            }
        }

        public productsProductColours colours
        {
            get
            {
                return this.coloursField;
            }
            set
            {
                this.coloursField = value;
            }
        }
    }

    /// <summary>
    /// One colour entry: a title plus two wrapped lists, images and modifications.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProductColoursColour
    {

        private string colourtitleField;

        /// <summary>
        /// The lists have no initializer, so each stays null until the serializer meets its wrapper
        /// element; an empty wrapper gives an empty list, while an absent wrapper leaves null.
        /// </summary>
        private System.Collections.Generic.List<productsProductColoursColourImage> imagesField;

        private System.Collections.Generic.List<productsProductColoursColourModification> modificationsField;

        /// <summary>
        /// colour-title is hyphenated, hence the explicit element name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("colour-title")]
        public string colourtitle
        {
            get
            {
                return this.colourtitleField;
            }
            set
            {
                this.colourtitleField = value;
            }
        }

        /// <summary>
        /// Expects a wrapper element named images holding image children, one list entry per child
        /// in document order; IsNullable false means a null entry is left out when writing instead
        /// of being written as xsi:nil.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("image", IsNullable = false)]
        public System.Collections.Generic.List<productsProductColoursColourImage> images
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
        /// Same wrapper pattern: modifications holds modification children, so three children give
        /// a three-item list.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("modification", IsNullable = false)]
        public System.Collections.Generic.List<productsProductColoursColourModification> modifications
        {
            get
            {
                return this.modificationsField;
            }
            set
            {
                this.modificationsField = value;
            }
        }
    }

    /// <summary>
    /// One modification with its title, four measure objects, codes, prices and quantity text.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProductColoursColourModification
    {

        private string modificationtitleField;

        /// <summary>
        /// Weight, length, width and height are nested objects, not numbers, so reading a measure
        /// means going into the object; a missing element leaves its field null.
        /// </summary>
        private productsProductColoursColourModificationWeight weightField;

        private productsProductColoursColourModificationLength lengthField;

        private productsProductColoursColourModificationWidth widthField;

        private productsProductColoursColourModificationHeight heightField;

        private productsProductColoursColourModificationAttributes attributesField;

        private productsProductColoursColourModificationPrices pricesField;

        /// <summary>
        /// quantity is text, not a number, so empty or non-numeric content reads without error and
        /// callers must parse it; 5 stays the string 5.
        /// </summary>
        private string quantityField;

        /// <summary>
        /// modification-title needs the attribute for its hyphen.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("modification-title")]
        public string modificationtitle
        {
            get
            {
                return this.modificationtitleField;
            }
            set
            {
                this.modificationtitleField = value;
            }
        }

        public productsProductColoursColourModificationWeight weight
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

        public productsProductColoursColourModificationLength length
        {
            get
            {
                return this.lengthField;
            }
            set
            {
                this.lengthField = value;
            }
        }

        public productsProductColoursColourModificationWidth width
        {
            get
            {
                return this.widthField;
            }
            set
            {
                this.widthField = value;
            }
        }

        public productsProductColoursColourModificationHeight height
        {
            get
            {
                return this.heightField;
            }
            set
            {
                this.heightField = value;
            }
        }

        public productsProductColoursColourModificationAttributes attributes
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

        public productsProductColoursColourModificationPrices prices
        {
            get
            {
                return this.pricesField;
            }
            set
            {
                this.pricesField = value;
            }
        }

        public string quantity
        {
            get
            {
                return this.quantityField;
            }
            set
            {
                this.quantityField = value;
            }
        }
    }

    /// <summary>
    /// Codes are kept as strings so leading zeros survive: 0123 stays 0123, where an integer field
    /// would give 123.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProductColoursColourModificationAttributes
    {

        private string barcodeField;

        private string suppliercodeField;

        public string barcode
        {
            get
            {
                return this.barcodeField;
            }
            set
            {
                this.barcodeField = value;
            }
        }

        /// <summary>
        /// supplier-code is bound by its hyphenated name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("supplier-code")]
        public string suppliercode
        {
            get
            {
                return this.suppliercodeField;
            }
            set
            {
                this.suppliercodeField = value;
            }
        }
    }

    /// <summary>
    /// Groups three price parts, each a nested object: vat, base-price and discount_price.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProductColoursColourModificationPrices
    {

        private productsProductColoursColourModificationPricesVat vatField;

        private productsProductColoursColourModificationPricesBaseprice basepriceField;

        private productsProductColoursColourModificationPricesDiscount_price discount_priceField;

        public productsProductColoursColourModificationPricesVat vat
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

        /// <summary>
        /// base-price is hyphenated, while discount_price below keeps its underscore and needs no
        /// attribute, so the two follow different naming.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("base-price")]
        public productsProductColoursColourModificationPricesBaseprice baseprice
        {
            get
            {
                return this.basepriceField;
            }
            set
            {
                this.basepriceField = value;
            }
        }

        public productsProductColoursColourModificationPricesDiscount_price discount_price
        {
            get
            {
                return this.discount_priceField;
            }
            set
            {
                this.discount_priceField = value;
            }
        }
    }

    /// <summary>
    /// A vat element read as two XML attributes, included and unit, plus Value taken from the
    /// element text.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProductColoursColourModificationPricesVat
    {

        /// <summary>
        /// included and unit are raw attribute strings; any value reads without checks, and a
        /// missing attribute leaves null.
        /// </summary>
        private string includedField;

        private string unitField;

        private byte valueField;

        /// <summary>
        /// No name is given, so the XML attribute is named included, the same as the property.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string included
        {
            get
            {
                return this.includedField;
            }
            set
            {
                this.includedField = value;
            }
        }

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

        /// <summary>
        /// XmlText takes the element's own text as Value; as a byte, text 23 reads as 23, while
        /// 23.5 or 300 makes deserialization throw.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public byte Value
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
