/*
 * Represents one product of the full product feed as a tree of nested objects. XmlSerializer fills
 * baseinfo, color, origincountry, brand, attributes, images and materials from child elements of
 * the same names. categories and markgroups are wrapper elements holding repeated items. url and
 * print_area_pdf are plain strings. Any child element absent from a product leaves its property
 * null, so code reading this object must check before going deeper.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Nordevik.DuzyXML
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class xmlProduct
    {
        /// <summary>
        /// Codes, ean, name and descriptive texts live in this nested object rather than directly
        /// on the product.
        /// </summary>
        private xmlProductBaseinfo baseinfoField;

        private string urlField;

        private xmlProductColor colorField;

        private xmlProductOrigincountry origincountryField;

        private xmlProductBrand brandField;

        private xmlProductAttributes attributesField;

        private xmlProductImages imagesField;

        /// <summary>
        /// Plain string element, null when the product has none.
        /// </summary>
        private string print_area_pdfField;

        /// <summary>
        /// A nested object built from the marking_details_images element.
        /// </summary>
        private xmlProductMarkingDetailsImages marking_details_imagesField;

        /// <summary>
        /// XmlArrayItem means the XML has a categories wrapper containing repeated category
        /// elements. Each one becomes an xmlProductCategory, and null items are not written out.
        /// </summary>
        private xmlProductCategory[] categoriesField;

        /// <summary>
        /// Same wrapper pattern as categories: a markgroups element containing one markgroup child
        /// per entry.
        /// </summary>
        private xmlProductMarkgroup[] markgroupsField;

        private xmlProductMaterials materialsField;

        public xmlProductMarkingDetailsImages marking_details_images
        {
            get
            {
                return this.marking_details_imagesField;
            }
            set
            {
                this.marking_details_imagesField = value;
            }
        }

        public string print_area_pdf
        {
            get
            {
                return this.print_area_pdfField;
            }
            set
            {
                this.print_area_pdfField = value;
            }
        }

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

        public string url
        {
            get
            {
                return this.urlField;
            }
            set
            {
                this.urlField = value;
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

        [System.Xml.Serialization.XmlArrayItemAttribute("category", IsNullable = false)]
        public xmlProductCategory[] categories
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

        [System.Xml.Serialization.XmlArrayItemAttribute("markgroup", IsNullable = false)]
        public xmlProductMarkgroup[] markgroups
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

        public xmlProductMaterials materials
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
    }
}
