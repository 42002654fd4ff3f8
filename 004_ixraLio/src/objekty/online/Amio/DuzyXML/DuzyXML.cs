/*
 * Defines the XmlSerializer classes for one product of the Amio feed and for its three dimension
 * elements. Each property maps to a child element of the same case-sensitive name. The exceptions
 * are id, read from an attribute, and the dimensions, whose number is element text with a unit
 * attribute. The serializer parses numeric members with XmlConvert rules. A value it can't
 * convert, or one outside the byte or ushort range, fails the whole deserialization.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Amio.DuzyXML
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class xmlProduct {

        /// <summary>
        /// Plain string fields keep the feed text as it stands; the serializer leaves a field null
        /// when its element is absent.
        /// </summary>
        private string pnField;

        private string eANField;

        private string nameField;

        private string urlField;

        private string availabilityField;

        /// <summary>
        /// Decimal elements need a dot as separator whatever the culture; a value such as 12,5
        /// makes deserialization throw InvalidOperationException.
        /// </summary>
        private decimal weightField;

        /// <summary>
        /// Set by the serializer when a weight element is present; weight alone can't tell an
        /// absent element from 0.
        /// </summary>
        private bool weightFieldSpecified;

        private string w_unitField;

        /// <summary>
        /// Unlike weight, price and vat have no Specified flag, so an absent element and a 0 value
        /// both read as 0.
        /// </summary>
        private decimal priceField;

        private string currencyField;

        private decimal vatField;

        private string manufacturerField;

        private xmlProductHeight heightField;

        private xmlProductWidth widthField;

        private xmlProductLength lengthField;

        /// <summary>
        /// imgs, desc, catname and catpath are each read as one string, and any list inside them is
        /// not split here.
        /// </summary>
        private string imgsField;

        private string descField;

        private string catnameField;

        private string catpathField;

        /// <summary>
        /// Filled from child elements named a inside attrs, one xmlProductA each; with no attrs
        /// element the array stays null.
        /// </summary>
        private xmlProductA[] attrsField;

        private string idField;

        /// <remarks/>
        public string PN
        {
            // Element names are case-sensitive: PN and EAN are upper case, and the remaining
            // elements are lower case.
            get => this.pnField;
            set => this.pnField = value;
        }

        /// <remarks/>
        public string EAN
        {
            get => this.eANField;
            set => this.eANField = value;
        }

        /// <remarks/>
        public string name
        {
            get => this.nameField;
            set => this.nameField = value;
        }

        /// <remarks/>
        public string url
        {
            get => this.urlField;
            set => this.urlField = value;
        }

        /// <remarks/>
        public string availability
        {
            get => this.availabilityField;
            set => this.availabilityField = value;
        }

        /// <remarks/>
        public decimal weight
        {
            get => this.weightField;
            set => this.weightField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool weightSpecified
        {
            // XmlIgnore keeps this flag out of the XML itself; when serializing, weight is written
            // only while the flag is true.
            get => this.weightFieldSpecified;
            set => this.weightFieldSpecified = value;
        }

        /// <remarks/>
        public string w_unit
        {
            get => this.w_unitField;
            set => this.w_unitField = value;
        }

        /// <remarks/>
        public decimal price
        {
            get => this.priceField;
            set => this.priceField = value;
        }

        /// <remarks/>
        public string currency
        {
            get => this.currencyField;
            set => this.currencyField = value;
        }

        /// <remarks/>
        public decimal vat
        {
            get => this.vatField;
            set => this.vatField = value;
        }

        /// <remarks/>
        public string manufacturer
        {
            get => this.manufacturerField;
            set => this.manufacturerField = value;
        }

        /// <remarks/>
        public xmlProductHeight height
        {
            get => this.heightField;
            set => this.heightField = value;
        }

        /// <remarks/>
        public xmlProductWidth width
        {
            get => this.widthField;
            set => this.widthField = value;
        }

        /// <remarks/>
        public xmlProductLength length
        {
            get => this.lengthField;
            set => this.lengthField = value;
        }

        /// <remarks/>
        public string imgs
        {
            get => this.imgsField;
            set => this.imgsField = value;
        }

        /// <remarks/>
        public string desc
        {
            get => this.descField;
            set => this.descField = value;
        }

        /// <remarks/>
        public string catname
        {
            get => this.catnameField;
            set => this.catnameField = value;
        }

        /// <remarks/>
        public string catpath
        {
            get => this.catpathField;
            set => this.catpathField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("a", IsNullable = false)]
        public xmlProductA[] attrs
        {
            get => this.attrsField;
            set => this.attrsField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id
        {
            // Read from an attribute on the product's own element rather than from a child
            // element.
            get => this.idField;
            set => this.idField = value;
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class xmlProductHeight {
        
        /// <summary>
        /// Height text must be a whole number from 0 to 255 because Value is a byte; 12.5 or 300
        /// fail to deserialize.
        /// </summary>
        private string unitField;
        
        private byte valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string unit {
            get => this.unitField;
            set => this.unitField = value;
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public byte Value {
            get => this.valueField;
            set => this.valueField = value;
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class xmlProductWidth {
        
        /// <summary>
        /// Width has the same 0 to 255 whole-number limit as height.
        /// </summary>
        private string unitField;
        
        private byte valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string unit {
            get => this.unitField;
            set => this.unitField = value;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public byte Value {
            get => this.valueField;
            set => this.valueField = value;
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class xmlProductLength {
        
        /// <summary>
        /// Length allows up to 65535 as a ushort; fractional or negative text still fails.
        /// </summary>
        private string unitField;
        
        private ushort valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string unit {
            get => this.unitField;
            set => this.unitField = value;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public ushort Value {
            get => this.valueField;
            set => this.valueField = value;
        }
    }
}
