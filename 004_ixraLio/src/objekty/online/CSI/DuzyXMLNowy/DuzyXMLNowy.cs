using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.CSI.DuzyXMLNowy {
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "4.0.30319.33440" )]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute( "code" )]
    [System.Xml.Serialization.XmlTypeAttribute( AnonymousType = true )]
    [System.Xml.Serialization.XmlRootAttribute( Namespace = "", IsNullable = false )]
    public partial class products {

        private productsProduct[] productField;

        [System.Xml.Serialization.XmlElementAttribute( "product" )]
        public productsProduct[] product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "4.0.30319.33440" )]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute( "code" )]
    [System.Xml.Serialization.XmlTypeAttribute( AnonymousType = true )]
    public partial class productsProduct {

        private ushort product_idField;

        private string product_skuField;

        private string product_nameField;

        private string product_statusField;

        private string product_descField;

        private string product_full_imageField;

        private string product_small_imageField;

        private List<productsProductAditional_image> aditional_imagesField;

        private short category_idField;

        private string category_nameField;

        private string category_tree_idField;

        private string category_tree_nameField;

        private byte stock_statusField;

        private decimal product_priceField;

        private string cdateField;

        private string manufacturerField;

        private decimal product_weightField;

        private ushort product_lengthField;

        private ushort product_widthField;

        private ushort product_heightField;

        private List<productsProductAditional_file> aditional_filesField;

        private ulong eanField;

        public ushort product_id {
            get {
                return this.product_idField;
            }
            set {
                this.product_idField = value;
            }
        }

        public string product_sku {
            get {
                return this.product_skuField;
            }
            set {
                this.product_skuField = value;
            }
        }

        public string product_name {
            get {
                return this.product_nameField;
            }
            set {
                this.product_nameField = value;
            }
        }

        public string product_status {
            get {
                return this.product_statusField;
            }
            set {
                this.product_statusField = value;
            }
        }

        public string product_desc {
            get {
                return this.product_descField;
            }
            set {
                this.product_descField = value;
            }
        }

        public string product_full_image {
            get {
                return this.product_full_imageField;
            }
            set {
                this.product_full_imageField = value;
            }
        }

        public string product_small_image {
            get {
                return this.product_small_imageField;
            }
            set {
                this.product_small_imageField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute( "aditional", IsNullable = false )]
        public List<productsProductAditional_image> aditional_images {
            get {
                return this.aditional_imagesField;
            }
            set {
                this.aditional_imagesField = value;
            }
        }

        public short category_id {
            get {
                return this.category_idField;
            }
            set {
                this.category_idField = value;
            }
        }

        public string category_name {
            get {
                return this.category_nameField;
            }
            set {
                this.category_nameField = value;
            }
        }

        public string category_tree_id {
            get {
                return this.category_tree_idField;
            }
            set {
                this.category_tree_idField = value;
            }
        }

        public string category_tree_name {
            get {
                return this.category_tree_nameField;
            }
            set {
                this.category_tree_nameField = value;
            }
        }

        public byte stock_status {
            get {
                return this.stock_statusField;
            }
            set {
                this.stock_statusField = value;
            }
        }

        public decimal product_price {
            get {
                return this.product_priceField;
            }
            set {
                this.product_priceField = value;
            }
        }

        public string cdate {
            get {
                return this.cdateField;
            }
            set {
                this.cdateField = value;
            }
        }

        public string manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }

        public decimal product_weight {
            get {
                return this.product_weightField;
            }
            set {
                this.product_weightField = value;
            }
        }

        public ushort product_length {
            get {
                return this.product_lengthField;
            }
            set {
                this.product_lengthField = value;
            }
        }

        public ushort product_width {
            get {
                return this.product_widthField;
            }
            set {
                this.product_widthField = value;
            }
        }

        public ushort product_height {
            get {
                return this.product_heightField;
            }
            set {
                this.product_heightField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute( "aditional", IsNullable = false )]
        public List<productsProductAditional_file> aditional_files {
            get {
                return this.aditional_filesField;
            }
            set {
                this.aditional_filesField = value;
            }
        }

        public ulong ean {
            get {
                return this.eanField;
            }
            set {
                this.eanField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "4.0.30319.33440" )]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute( "code" )]
    [System.Xml.Serialization.XmlTypeAttribute( AnonymousType = true )]
    public partial class productsProductAditional_image {

        private string aditional_descField;

        private string aditional_styleField;

        private string thumb_imageField;

        private string full_imageField;

        public string aditional_desc {
            get {
                return this.aditional_descField;
            }
            set {
                this.aditional_descField = value;
            }
        }

        public string aditional_style {
            get {
                return this.aditional_styleField;
            }
            set {
                this.aditional_styleField = value;
            }
        }

        public string thumb_image {
            get {
                return this.thumb_imageField;
            }
            set {
                this.thumb_imageField = value;
            }
        }

        public string full_image {
            get {
                return this.full_imageField;
            }
            set {
                this.full_imageField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute( "xsd", "4.0.30319.33440" )]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute( "code" )]
    [System.Xml.Serialization.XmlTypeAttribute( AnonymousType = true )]
    public partial class productsProductAditional_file {

        private string aditional_descField;

        private string aditional_styleField;

        private string file_nameField;

        public string aditional_desc {
            get {
                return this.aditional_descField;
            }
            set {
                this.aditional_descField = value;
            }
        }

        public string aditional_style {
            get {
                return this.aditional_styleField;
            }
            set {
                this.aditional_styleField = value;
            }
        }

        public string file_name {
            get {
                return this.file_nameField;
            }
            set {
                this.file_nameField = value;
            }
        }
    }
}
