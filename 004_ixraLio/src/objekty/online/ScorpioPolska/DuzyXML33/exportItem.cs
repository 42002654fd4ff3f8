/*
 * Maps one product of the DuzyXML33 feed. Scalar data such as code, name, brand, price, stock and
 * grouping comes from attributes. The child sections attachments, descriptions, gallery, gtins,
 * parts and specifications all land in the single Items array. The serializer picks each entry's
 * class from its element name, so Items keeps the document order of the sections and mixes their
 * types. Callers find a given section by type-testing each entry.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.ScorpioPolska.DuzyXML33
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable]
    [DesignerCategory("code")]

    public class exportItem
    {
        /// <summary>
        /// With no initializer, a new exportItem has no Items array until one is assigned.
        /// </summary>
        private object[] itemsField;

        private string codeField;

        private string imageField;

        private string imageDateField;

        private string nameField;

        private byte brandIdField;

        private string brandNameField;

        private decimal scdPLNField;

        private bool atrNewField;

        private bool atrSaleField;

        private string stockTypeField;

        private string stockDateField;

        private string stockType2Field;

        private string stockDate2Field;

        private string stockQtty2Field;

        private string createdField;

        private string groupCodeField;

        private string groupNameField;

        /// <summary>
        /// Each XmlElementAttribute pairs an element name with a class. When reading, an element
        /// named specifications yields an exportItemSpecifications entry. When writing, an entry
        /// whose class is not listed here makes Serialize throw.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("attachments", typeof(exportItemAttachments))]
        [System.Xml.Serialization.XmlElementAttribute("descriptions", typeof(exportItemDescriptions))]
        [System.Xml.Serialization.XmlElementAttribute("gallery", typeof(exportItemGallery))]
        [System.Xml.Serialization.XmlElementAttribute("gtins", typeof(exportItemGtins))]
        [System.Xml.Serialization.XmlElementAttribute("parts", typeof(exportItemParts))]
        [System.Xml.Serialization.XmlElementAttribute("specifications", typeof(exportItemSpecifications))]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }

        /// <summary>
        /// Read as a string, so product codes keep any leading zeros and letters.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        /// <summary>
        /// The image and imageDate values are both plain strings; the serializer neither checks the
        /// link nor parses the date.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string image
        {
            get
            {
                return this.imageField;
            }
            set
            {
                this.imageField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string imageDate
        {
            get
            {
                return this.imageDateField;
            }
            set
            {
                this.imageDateField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        /// <summary>
        /// As a byte, brandId is limited to 0 through 255. A brand id of 256, or any non-numeric
        /// value, makes the whole Deserialize call fail, not just this item.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte brandId
        {
            get
            {
                return this.brandIdField;
            }
            set
            {
                this.brandIdField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string brandName
        {
            get
            {
                return this.brandNameField;
            }
            set
            {
                this.brandNameField = value;
            }
        }

        /// <summary>
        /// The decimal is read in the XML invariant format, so a price written 12.50 parses, while
        /// 12,50 with a comma makes Deserialize throw.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal scdPLN
        {
            get
            {
                return this.scdPLNField;
            }
            set
            {
                this.scdPLNField = value;
            }
        }

        /// <summary>
        /// The atrNew and atrSale attributes take XML booleans (true, false, 1 or 0) and default to
        /// false when missing.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool atrNew
        {
            get
            {
                return this.atrNewField;
            }
            set
            {
                this.atrNewField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool atrSale
        {
            get
            {
                return this.atrSaleField;
            }
            set
            {
                this.atrSaleField = value;
            }
        }

        /// <summary>
        /// All stock attributes remain strings, so their values are passed on exactly as the feed
        /// writes them, and a missing one gives null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string stockType
        {
            get
            {
                return this.stockTypeField;
            }
            set
            {
                this.stockTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string stockDate
        {
            get
            {
                return this.stockDateField;
            }
            set
            {
                this.stockDateField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string stockType2
        {
            get
            {
                return this.stockType2Field;
            }
            set
            {
                this.stockType2Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string stockDate2
        {
            get
            {
                return this.stockDate2Field;
            }
            set
            {
                this.stockDate2Field = value;
            }
        }

        /// <summary>
        /// The quantity is a string, not a number, so any arithmetic on it needs its own parse that
        /// handles empty or non-numeric text.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string stockQtty2
        {
            get
            {
                return this.stockQtty2Field;
            }
            set
            {
                this.stockQtty2Field = value;
            }
        }

        /// <summary>
        /// Not parsed as a date; the created attribute is stored exactly as written.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string created
        {
            get
            {
                return this.createdField;
            }
            set
            {
                this.createdField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string groupCode
        {
            get
            {
                return this.groupCodeField;
            }
            set
            {
                this.groupCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string groupName
        {
            get
            {
                return this.groupNameField;
            }
            set
            {
                this.groupNameField = value;
            }
        }
    }
}
