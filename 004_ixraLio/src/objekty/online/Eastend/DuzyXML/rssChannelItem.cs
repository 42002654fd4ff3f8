/*
 * Holds one item of an RSS-style product feed as filled in by XmlSerializer while the feed's root
 * is read. Every XML element maps to a private field through a plain get/set property, with no
 * checks or conversions of its own. Numeric fields are parsed by the serializer during reading, so
 * a malformed number anywhere in the feed makes the whole Deserialize call throw. Text fields such
 * as prices keep the feed's raw text for later parsing.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Eastend.DuzyXML
{
    /// <summary>
    /// Elements tagged with the Namespace argument must carry that namespace in the document; the
    /// untagged ones (fullname, shortname, isolated_image_link, stock, groupstock, sizecm, rrp,
    /// price_eastend, B2Blink, categories, properties) are matched in the item's own default
    /// namespace instead.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class rssChannelItem
    {

        /// <summary>
        /// Parsed as an unsigned 64-bit number, so a negative, non-numeric or empty id element
        /// aborts deserialization of the whole feed rather than skipping this item.
        /// </summary>
        private ulong idField;

        /// <summary>
        /// Only 32 bits wide, so a group id above 4294967295 fails to parse even though id itself
        /// would accept it.
        /// </summary>
        private uint item_group_idField;

        /// <summary>
        /// Stored as a number, so leading zeros are lost: the text "00012345678905" comes back as
        /// 12345678905 and must be re-padded if a fixed-width code is needed.
        /// </summary>
        private ulong gtinField;

        private string mpnField;

        private string brandField;

        private string titleField;

        private string fullnameField;

        private string shortnameField;

        /// <summary>
        /// Filled from a categories wrapper element holding repeated category children; it stays
        /// null when the wrapper is absent.
        /// </summary>
        private string[] categoriesField;

        private rssChannelItemProperty[] propertiesField;

        private string descriptionField;

        private string genderField;

        private string linkField;

        private string image_linkField;

        /// <summary>
        /// Unlike categories, these elements have no wrapper: each repeated element directly under
        /// the item is appended to the array in document order.
        /// </summary>
        private string[] additional_image_linkField;

        private string isolated_image_linkField;

        private string sizeField;

        /// <summary>
        /// Kept as raw text, so any currency suffix or decimal comma in the feed survives here and
        /// must be parsed by the caller.
        /// </summary>
        private string priceField;

        private string conditionField;

        private string colorField;

        private string materialField;

        private string availabilityField;

        /// <summary>
        /// Read with invariant XML number rules: "3.5" parses, "3,5" or an empty element throws. An
        /// absent element leaves 0, which cannot be told apart from a real zero stock.
        /// </summary>
        private decimal stockField;

        private int groupstockField;

        /// <summary>
        /// Same parsing rules as stock: a dot as decimal separator, and no empty element.
        /// </summary>
        private decimal sizecmField;

        /// <summary>
        /// rrp, price_eastend and B2Blink are plain text without a namespace attribute, matched as
        /// unprefixed child elements of the item.
        /// </summary>
        private string rrpField;

        private string price_eastendField;

        private string b2BlinkField;

        /// <summary>
        /// An id element written without the namespace named here is treated as unknown and
        /// ignored, leaving id at 0 rather than failing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
        public ulong id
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

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
        public uint item_group_id
        {
            get
            {
                return this.item_group_idField;
            }
            set
            {
                this.item_group_idField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
        public ulong gtin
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

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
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
        /// No namespace attribute, so this matches an element in the item's default namespace, not
        /// the prefixed form used by title.
        /// </summary>
        public string fullname
        {
            get
            {
                return this.fullnameField;
            }
            set
            {
                this.fullnameField = value;
            }
        }

        public string shortname
        {
            get
            {
                return this.shortnameField;
            }
            set
            {
                this.shortnameField = value;
            }
        }

        /// <summary>
        /// The wrapper's item elements must be named category; other children of categories are
        /// ignored.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("category", IsNullable = false)]
        public string[] categories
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
        /// Each property child becomes one rssChannelItemProperty; the wrapper element is named
        /// properties after the property itself.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("property", IsNullable = false)]
        public rssChannelItemProperty[] properties
        {
            get
            {
                return this.propertiesField;
            }
            set
            {
                this.propertiesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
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
        public string gender
        {
            get
            {
                return this.genderField;
            }
            set
            {
                this.genderField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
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

        /// <summary>
        /// Repeated elements with the name given here are gathered into the array; with none
        /// present the array stays null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("additional_image_link", Namespace = "http://base.google.com/ns/1.0")]
        public string[] additional_image_link
        {
            get
            {
                return this.additional_image_linkField;
            }
            set
            {
                this.additional_image_linkField = value;
            }
        }

        public string isolated_image_link
        {
            get
            {
                return this.isolated_image_linkField;
            }
            set
            {
                this.isolated_image_linkField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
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

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://base.google.com/ns/1.0")]
        public string material
        {
            get
            {
                return this.materialField;
            }
            set
            {
                this.materialField = value;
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

        public decimal stock
        {
            get
            {
                return this.stockField;
            }
            set
            {
                this.stockField = value;
            }
        }

        public int groupstock
        {
            get
            {
                return this.groupstockField;
            }
            set
            {
                this.groupstockField = value;
            }
        }

        public decimal sizecm
        {
            get
            {
                return this.sizecmField;
            }
            set
            {
                this.sizecmField = value;
            }
        }

        public string rrp
        {
            get
            {
                return this.rrpField;
            }
            set
            {
                this.rrpField = value;
            }
        }

        public string price_eastend
        {
            get
            {
                return this.price_eastendField;
            }
            set
            {
                this.price_eastendField = value;
            }
        }

        public string B2Blink
        {
            get
            {
                return this.b2BlinkField;
            }
            set
            {
                this.b2BlinkField = value;
            }
        }
    }
}
