/*
 * Describes the root of a small XML feed for XmlSerializer: a products element whose product
 * children fill an array, plus export attributes. The counters here are ushort, unlike the int and
 * decimal types used by the other feeds' models, so they only hold values from 0 to 65535.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace ixraLio.objekty.online.Prostore.MalyXML
{
    /// <remarks/>
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    [XmlRootAttribute(Namespace="", IsNullable=false)]
    [DesignerCategoryAttribute("code")]
    public partial class products
    {
        
        /// <summary>
        /// There is no wrapper element: each product child of the root becomes one array item, in
        /// document order.
        /// </summary>
        private productsProduct[] productField;
        
        /// <summary>
        /// elments and clientid are ushort attributes, so a feed reporting 70000 elements, or a
        /// client id above 65535, throws during deserialization instead of being read.
        /// </summary>
        private ushort elmentsField;
        
        private ushort clientidField;
        
        /// <summary>
        /// lang and datetime are read as strings without parsing.
        /// </summary>
        private string langField;
        
        private string datetimeField;
        
        /// <remarks/>
        [XmlElementAttribute("product")]
        public productsProduct[] product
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
        
        /// <remarks/>
        [XmlAttributeAttribute()]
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
        
        /// <remarks/>
        [XmlAttributeAttribute()]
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
        
        /// <remarks/>
        [XmlAttributeAttribute()]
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
        
        /// <remarks/>
        [XmlAttributeAttribute()]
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
}
