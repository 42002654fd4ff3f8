/*
 * Forms the root of the DuzyXML33 feed: an export element in no namespace, read in one
 * XmlSerializer call with its date attribute and six lists. Each array property becomes a wrapper
 * element named after the property, such as items or brands. The children of each wrapper take the
 * name given by XmlArrayItem, such as item or brand, and are read into the matching array.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.ScorpioPolska.DuzyXML33
{
    /// <summary>
    /// XmlRoot with an empty Namespace means the root must be a plain export element; an export
    /// element in any namespace is rejected by Deserialize as not expected.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    [Serializable]
    [DesignerCategory("code")]

    public class export
    {
        /// <summary>
        /// IsNullable false on the array items means null entries are left out when writing, rather
        /// than written as nil elements. The same holds for the other five arrays.
        /// </summary>
        private exportItem[] itemsField;

        private exportBrand[] brandsField;

        private exportDescriptionCategory[] descriptionCategoriesField;

        private exportAttachmentCategory[] attachmentCategoriesField;

        private exportPartCategory[] partCategoriesField;

        private exportCategory[] categoriesField;

        /// <summary>
        /// Kept as a string, so the date attribute is never parsed and any format in the feed
        /// passes through unchanged.
        /// </summary>
        private string dateField;

        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable = false)]
        public exportItem[] items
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

        [System.Xml.Serialization.XmlArrayItemAttribute("brand", IsNullable = false)]
        public exportBrand[] brands
        {
            get
            {
                return this.brandsField;
            }
            set
            {
                this.brandsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("descriptionCategory", IsNullable = false)]
        public exportDescriptionCategory[] descriptionCategories
        {
            get
            {
                return this.descriptionCategoriesField;
            }
            set
            {
                this.descriptionCategoriesField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("attachmentCategory", IsNullable = false)]
        public exportAttachmentCategory[] attachmentCategories
        {
            get
            {
                return this.attachmentCategoriesField;
            }
            set
            {
                this.attachmentCategoriesField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("partCategory", IsNullable = false)]
        public exportPartCategory[] partCategories
        {
            get
            {
                return this.partCategoriesField;
            }
            set
            {
                this.partCategoriesField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("category", IsNullable = false)]
        public exportCategory[] categories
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string date
        {
            get
            {
                return this.dateField;
            }
            set
            {
                this.dateField = value;
            }
        }
    }
}
