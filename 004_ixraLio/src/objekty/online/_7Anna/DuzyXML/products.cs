/*
 * Binds a product feed in XML through XmlSerializer. The products root carries elments, clientid,
 * lang and datetime attributes and a list of product elements. The brand, category and photo
 * classes each pair numeric XML attributes with the element's text content. Category text loses
 * any literal "&#39;" when it is set.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ixraLio.objekty.online._7Anna.DuzyXML
{
    /// <summary>
    /// With XmlRoot naming no element and an empty namespace, the root must be an element named
    /// products with no namespace.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class products
    {
        /// <summary>
        /// Each repeated product child element, with no wrapper element, becomes one list entry.
        /// </summary>
        private List<productsProduct> productField;

        /// <summary>
        /// Both elments and clientid are ushort, so a negative attribute value or one above 65535
        /// makes deserialization throw.
        /// </summary>
        private ushort elmentsField;

        private ushort clientidField;

        private string langField;

        /// <summary>
        /// Kept as raw text, so the datetime attribute is accepted in any format without parsing.
        /// </summary>
        private string datetimeField;

        [System.Xml.Serialization.XmlElementAttribute("product")]
        public List<productsProduct> product
        {
            get
            {
                return this.productField;
            }
            set
            {
                this.productField = value;
            }
        }

        /// <summary>
        /// Read from an attribute on the root element, not from a child element; a missing
        /// attribute leaves 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort elments
        {
            get
            {
                return this.elmentsField;
            }
            set
            {
                this.elmentsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort clientid
        {
            get
            {
                return this.clientidField;
            }
            set
            {
                this.clientidField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lang
        {
            get
            {
                return this.langField;
            }
            set
            {
                this.langField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string datetime
        {
            get
            {
                return this.datetimeField;
            }
            set
            {
                this.datetimeField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProductBrand
    {
        /// <summary>
        /// As a ushort attribute, the brand id must lie between 0 and 65535 or deserialization
        /// throws.
        /// </summary>
        private ushort idField;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort id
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

        /// <summary>
        /// Takes the element's text content, so an element brand with attribute id="5" and text
        /// Acme gives id 5 and Value "Acme".
        /// </summary>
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

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProductCategory
    {
        /// <summary>
        /// As a uint attribute, the category id may go up to 4294967295; a negative or larger value
        /// throws.
        /// </summary>
        private uint idField;

        private string valueField;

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

        /// <summary>
        /// Takes the category element's text content; the setter below alters that text before
        /// storing it.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                // XmlSerializer already decodes character references, so a literal "&#39;" only
                // survives when the feed double-escapes it. It is removed rather than turned into
                // an apostrophe, so "O&#39;Neil" becomes "ONeil".
                this.valueField = value.Replace("&#39;", "");
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProductPhoto
    {
        private ushort idField;

        /// <summary>
        /// Read as a byte attribute, so only values from 0 to 255 are accepted and any other value
        /// throws.
        /// </summary>
        private byte mainField;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort id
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
        public byte main
        {
            get
            {
                return this.mainField;
            }
            set
            {
                this.mainField = value;
            }
        }

        /// <summary>
        /// Takes the photo element's text content unchanged, unlike the category setter.
        /// </summary>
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
