/*
 * Describes one product element for XmlSerializer, filled from the products XML. Each property
 * reads the child element of the same name, lowercase and with the underscore in warehouse_symbol.
 * Element names are matched case-sensitively, so a differently cased element is ignored. All
 * values stay as text, and absent elements leave their property null.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Sara.ZdjeciaOpisyXML
{
    #region 

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProduct
    {

        private string idField;

        private string nameField;

        private string descriptionField;

        private string compositionField;

        private string warehouse_symbolField;

        /// <summary>
        /// Kept as text, so leading zeros in the EAN are not lost.
        /// </summary>
        private string eanField;

        private string[] imagesField;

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

        public string composition
        {
            get
            {
                return this.compositionField;
            }
            set
            {
                this.compositionField = value;
            }
        }

        public string warehouse_symbol
        {
            get
            {
                return this.warehouse_symbolField;
            }
            set
            {
                this.warehouse_symbolField = value;
            }
        }

        public string ean
        {
            get
            {
                return this.eanField;
            }
            set
            {
                this.eanField = value;
            }
        }

        /// <summary>
        /// Read from an images wrapper whose image children each become one string, in document
        /// order; IsNullable = false drops null entries rather than writing nil elements.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("image", IsNullable = false)]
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
    }

    #endregion 
}
