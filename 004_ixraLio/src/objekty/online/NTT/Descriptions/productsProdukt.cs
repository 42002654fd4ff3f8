using System.Xml.Serialization;
using System.Collections.Generic;

namespace ixraLio.objekty.online.NTT.Descriptions
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProdukt
    {

        private string idField;

        private string p_nameField;

        private decimal price_nField;

        private decimal price_bField;

        private string p_quantityField;

        private string p_descField;

        private string p_imgField;

        private string p_manufactureField;

        private System.Collections.Generic.List<string> p_imgsField;

        private string p_imagesField;

        private string p_indexField;

        private string p_codeField;

        private string kategoria_idField;

        private productsProduktAttribute[] attributesField;

        private string wagaField;

        private string eanField;

        private string sel_outField;

        private string newField;

        private string promField;

        private string telField;

        /// <remarks/>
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

        /// <remarks/>
        public string p_name
        {
            get
            {
                return this.p_nameField;
            }
            set
            {
                this.p_nameField = value;
            }
        }

        /// <remarks/>
        public decimal price_n
        {
            get
            {
                return this.price_nField;
            }
            set
            {
                this.price_nField = value;
            }
        }

        /// <remarks/>
        public decimal price_b
        {
            get
            {
                return this.price_bField;
            }
            set
            {
                this.price_bField = value;
            }
        }

        /// <remarks/>
        public string p_quantity
        {
            get
            {
                return this.p_quantityField;
            }
            set
            {
                this.p_quantityField = value;
            }
        }

        /// <remarks/>
        public string p_desc
        {
            get
            {
                return this.p_descField;
            }
            set
            {
                this.p_descField = value;
            }
        }

        /// <remarks/>
        public string p_img
        {
            get
            {
                return this.p_imgField;
            }
            set
            {
                this.p_imgField = value;
            }
        }

        /// <remarks/>
        public string p_manufacture
        {
            get
            {
                return this.p_manufactureField;
            }
            set
            {
                this.p_manufactureField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("p_imgs_img", IsNullable = false)]
        public System.Collections.Generic.List<string> p_imgs
        {
            get
            {
                return this.p_imgsField;
            }
            set
            {
                this.p_imgsField = value;
            }
        }

        /// <remarks/>
        public string p_images
        {
            get
            {
                return this.p_imagesField;
            }
            set
            {
                this.p_imagesField = value;
            }
        }

        /// <remarks/>
        public string p_index
        {
            get
            {
                return this.p_indexField;
            }
            set
            {
                this.p_indexField = value;
            }
        }

        /// <remarks/>
        public string p_code
        {
            get
            {
                return this.p_codeField;
            }
            set
            {
                this.p_codeField = value;
            }
        }

        /// <remarks/>
        public string kategoria_id
        {
            get
            {
                return this.kategoria_idField;
            }
            set
            {
                this.kategoria_idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Attribute", IsNullable = false)]
        public productsProduktAttribute[] attributes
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

        /// <remarks/>
        public string waga
        {
            get
            {
                return this.wagaField;
            }
            set
            {
                this.wagaField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sel_out
        {
            get
            {
                return this.sel_outField;
            }
            set
            {
                this.sel_outField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string @new
        {
            get
            {
                return this.newField;
            }
            set
            {
                this.newField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string prom
        {
            get
            {
                return this.promField;
            }
            set
            {
                this.promField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string tel
        {
            get
            {
                return this.telField;
            }
            set
            {
                this.telField = value;
            }
        }
    }
}
