/*
 * This is a plain XmlSerializer mapping for one DorvaBex product. Each private field backs one
 * public property. Elements without an attribute bind by the exact property name, so renaming a
 * property changes which element it reads. Repeated values arrive inside wrapper elements whose
 * children are all named list-item.
 */
namespace ixraLio.objekty.online.DorvaBex.XML
{
    /// <summary>
    /// Maps one list-item of the DorvaBex product feed. Prices and sizes stay strings, and
    /// number parsing is left to the importer.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class rootListitem
    {
        private string nameField;

        private string codeField;

        private string color_imageField;

        private string color_nameField;

        /// <summary>
        /// Stays null when the images wrapper element is absent from a product, so readers must
        /// check it before iterating.
        /// </summary>
        private string[] imagesField;

        private string price_plnField;

        private string price_eurField;

        private string hs_codeField;

        private string sizeField;

        private string minimal_orderField;

        private string materialsField;

        private string[] featuresField;

        private string[] categoriesField;

        /// <summary>
        /// This is unsigned, so a negative or non-numeric marking item throws during
        /// deserialization instead of being stored.
        /// </summary>
        private uint[] markingField;

        private uint[] modificationsField;

        private string[] color_variationsField;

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

        public string color_image
        {
            get
            {
                return this.color_imageField;
            }
            set
            {
                this.color_imageField = value;
            }
        }

        public string color_name
        {
            get
            {
                return this.color_nameField;
            }
            set
            {
                this.color_nameField = value;
            }
        }

        /// <summary>
        /// Each list-item child inside the images element becomes one array entry, in document
        /// order.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("list-item", IsNullable = false)]
        public string[] images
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
        /// Because this is a string, a value such as 12,50 deserializes without error whatever
        /// decimal separator it uses.
        /// </summary>
        public string price_pln
        {
            get
            {
                return this.price_plnField;
            }
            set
            {
                this.price_plnField = value;
            }
        }

        public string price_eur
        {
            get
            {
                return this.price_eurField;
            }
            set
            {
                this.price_eurField = value;
            }
        }

        public string hs_code
        {
            get
            {
                return this.hs_codeField;
            }
            set
            {
                this.hs_codeField = value;
            }
        }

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


        /// <summary>
        /// Also text, so an empty minimal_order element yields an empty string rather than a
        /// failure.
        /// </summary>
        public string minimal_order
        {
            get
            {
                return this.minimal_orderField;
            }
            set
            {
                this.minimal_orderField = value;
            }
        }

        public string materials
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

        /// <summary>
        /// The array keeps the list-item children in the order they appear in the features element.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("list-item", IsNullable = false)]        
        public string[] features
        {
            get
            {
                return this.featuresField;
            }
            set
            {
                this.featuresField = value;
            }
        }

        /// <summary>
        /// As with features, each list-item child becomes one entry and the order is kept.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("list-item", IsNullable = false)]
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
        /// Every item must be a whole number from 0 to 4294967296 minus one. For example, -1 or
        /// 4294967296 makes the whole file fail, not just this product.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("list-item", IsNullable = false)]
        public uint[] marking
        {
            get
            {
                return this.markingField;
            }
            set
            {
                this.markingField = value;
            }
        }

        /// <summary>
        /// The same numeric rule as marking applies: one bad list-item aborts deserialization of
        /// the entire document.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("list-item", IsNullable = false)]
        public uint[] modifications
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

        /// <summary>
        /// Holds strings, so whatever text each list-item contains is kept verbatim.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("list-item", IsNullable = false)]
        public string[] color_variations
        {
            get
            {
                return this.color_variationsField;
            }
            set
            {
                this.color_variationsField = value;
            }
        }
    }
}
