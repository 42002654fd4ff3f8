/*
 * These classes let XmlSerializer read an Atom feed of product entries. The feed root and its
 * entry elements are in the Atom namespace. Most product details inside an entry are elements of a
 * second namespace, named on each property. A member without its own namespace setting takes the
 * namespace of its declaring type, so title, description and link are read as Atom elements, and
 * the price inside shipping as an element of the second namespace. An element in the wrong
 * namespace is not matched, so its property stays null instead of failing.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Atom.DuzyXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.w3.org/2005/Atom")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.w3.org/2005/Atom", IsNullable = false)]
    public partial class feed
    {
        private feedEntry[] entryField;

        /// <summary>
        /// Each entry element sits directly under feed with no wrapper, so three entries give a
        /// three-item array.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("entry")]
        public feedEntry[] entry
        {
            get
            {
                return this.entryField;
            }
            set
            {
                this.entryField = value;
            }
        }
    }

    [Serializable]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.w3.org/2005/Atom")]
    public partial class feedEntry
    {
        private string idField;
        private string titleField;
        private string descriptionField;
        private string product_typeField;
        private string linkField;
        private string image_linkField;
        private string conditionField;
        private string availabilityField;
        private string priceField;
        private string brandField;
        private object gtinField;
        private string mpnField;
        private string shipping_weightField;

        private shipping shippingField;

        /// <summary>
        /// Read from the second namespace, not from Atom's own id element, so an id carrying only
        /// the Atom namespace is not captured here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
        public string id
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
        /// No namespace is given, so this is the entry's Atom title element.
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

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
        public string product_type
        {
            get
            {
                return this.product_typeField;
            }
            set
            {
                this.product_typeField = value;
            }
        }

        /// <summary>
        /// Read as the text content of an Atom-namespace link element. Attributes on that element
        /// are not captured.
        /// </summary>
        public string link
        {
            get
            {
                return this.linkField;
            }
            set
            {
                this.linkField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
        public string image_link
        {
            get
            {
                return this.image_linkField;
            }
            set
            {
                this.image_linkField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
        public string condition
        {
            get
            {
                return this.conditionField;
            }
            set
            {
                this.conditionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
        public string availability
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

        /// <summary>
        /// Kept as raw text, so any currency or number format in it passes through unparsed.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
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

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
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

        /// <summary>
        /// Declared as object, unlike the string fields, so no string value is guaranteed. Code
        /// reading it must check its runtime type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
        public object gtin
        {
            get
            {
                return this.gtinField;
            }
            set
            {
                this.gtinField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
        public string mpn
        {
            get
            {
                return this.mpnField;
            }
            set
            {
                this.mpnField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
        public string shipping_weight
        {
            get
            {
                return this.shipping_weightField;
            }
            set
            {
                this.shipping_weightField = value;
            }
        }

        /// <summary>
        /// A nested element whose own price child is read by the shipping class. It stays null when
        /// the entry has no shipping element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
        public shipping shipping
        {
            get
            {
                return this.shippingField;
            }
            set
            {
                this.shippingField = value;
            }
        }
    }

    [Serializable]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://base.google.com/ns/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://base.google.com/ns/1.0", IsNullable = false)]
    public partial class shipping
    {

        private string priceField;

        /// <summary>
        /// The shipping type's namespace applies here, so the inner price element must carry the
        /// second namespace as well.
        /// </summary>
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
    }
}
