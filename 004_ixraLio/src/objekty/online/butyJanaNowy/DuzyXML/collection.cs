using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.butyJanaNowy.DuzyXML
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class collection {
        
        private collectionProduct[] productField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("product")]
        public collectionProduct[] product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class collectionProduct {
        
        private string producentField;
        
        private string producent_codeField;
        
        private string nazwa_modeluField;
        
        private string sizeField;
        
        private string skuField;
        
        private string eANField;
        
        private decimal quantityField;
        
        private decimal cena_hurt_nettoField;
        
        private decimal cena_hurt_bruttoField;
        
        private decimal cena_SRPField;
        
        private decimal cena_BJField;
        
        private string sexField;
        
        private string przeznaczenieField;
        
        private string materialField;
        
        private string upper_heightField;
        
        private string insoleField;
        
        private string midsoleField;
        
        private string outsoleField;
        
        private string weightField;
        
        private string kolorField;
        
        private string manufactur_colorField;
        
        private string technologyField;
        
        private collectionProductPicture pictureField;
        
        private collectionProductDimensions dimensionsField;
        
        /// <remarks/>
        public string producent {
            get {
                return this.producentField;
            }
            set {
                this.producentField = value;
            }
        }
        
        /// <remarks/>
        public string producent_code {
            get {
                return this.producent_codeField;
            }
            set {
                this.producent_codeField = value;
            }
        }
        
        /// <remarks/>
        public string nazwa_modelu {
            get {
                return this.nazwa_modeluField;
            }
            set {
                this.nazwa_modeluField = value;
            }
        }
        
        /// <remarks/>
        public string size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        /// <remarks/>
        public string sku {
            get {
                return this.skuField;
            }
            set {
                this.skuField = value;
            }
        }
        
        /// <remarks/>
        public string EAN {
            get {
                return this.eANField;
            }
            set {
                this.eANField = value;
            }
        }
        
        /// <remarks/>
        public decimal quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        /// <remarks/>
        public decimal cena_hurt_netto {
            get {
                return this.cena_hurt_nettoField;
            }
            set {
                this.cena_hurt_nettoField = value;
            }
        }
        
        /// <remarks/>
        public decimal cena_hurt_brutto {
            get {
                return this.cena_hurt_bruttoField;
            }
            set {
                this.cena_hurt_bruttoField = value;
            }
        }
        
        /// <remarks/>
        public decimal cena_SRP {
            get {
                return this.cena_SRPField;
            }
            set {
                this.cena_SRPField = value;
            }
        }
        
        /// <remarks/>
        public decimal cena_BJ {
            get {
                return this.cena_BJField;
            }
            set {
                this.cena_BJField = value;
            }
        }
        
        /// <remarks/>
        public string sex {
            get {
                return this.sexField;
            }
            set {
                this.sexField = value;
            }
        }
        
        /// <remarks/>
        public string przeznaczenie {
            get {
                return this.przeznaczenieField;
            }
            set {
                this.przeznaczenieField = value;
            }
        }
        
        /// <remarks/>
        public string material {
            get {
                return this.materialField;
            }
            set {
                this.materialField = value;
            }
        }
        
        /// <remarks/>
        public string upper_height {
            get {
                return this.upper_heightField;
            }
            set {
                this.upper_heightField = value;
            }
        }
        
        /// <remarks/>
        public string insole {
            get {
                return this.insoleField;
            }
            set {
                this.insoleField = value;
            }
        }
        
        /// <remarks/>
        public string midsole {
            get {
                return this.midsoleField;
            }
            set {
                this.midsoleField = value;
            }
        }
        
        /// <remarks/>
        public string outsole {
            get {
                return this.outsoleField;
            }
            set {
                this.outsoleField = value;
            }
        }
        
        /// <remarks/>
        public string weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        /// <remarks/>
        public string kolor {
            get {
                return this.kolorField;
            }
            set {
                this.kolorField = value;
            }
        }
        
        /// <remarks/>
        public string manufactur_color {
            get {
                return this.manufactur_colorField;
            }
            set {
                this.manufactur_colorField = value;
            }
        }
        
        /// <remarks/>
        public string technology {
            get {
                return this.technologyField;
            }
            set {
                this.technologyField = value;
            }
        }
        
        /// <remarks/>
        public collectionProductPicture picture {
            get {
                return this.pictureField;
            }
            set {
                this.pictureField = value;
            }
        }
        
        /// <remarks/>
        public collectionProductDimensions dimensions {
            get {
                return this.dimensionsField;
            }
            set {
                this.dimensionsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class collectionProductPicture {
        
        private string img_1Field;
        
        private string img_2Field;
        
        private string img_3Field;
        
        private string img_4Field;
        
        /// <remarks/>
        public string img_1 {
            get {
                return this.img_1Field;
            }
            set {
                this.img_1Field = value;
            }
        }
        
        /// <remarks/>
        public string img_2 {
            get {
                return this.img_2Field;
            }
            set {
                this.img_2Field = value;
            }
        }
        
        /// <remarks/>
        public string img_3 {
            get {
                return this.img_3Field;
            }
            set {
                this.img_3Field = value;
            }
        }
        
        /// <remarks/>
        public string img_4 {
            get {
                return this.img_4Field;
            }
            set {
                this.img_4Field = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class collectionProductDimensions {
        
        private string size1Field;
        
        private string size2Field;
        
        private string size3Field;
        
        /// <remarks/>
        public string size1 {
            get {
                return this.size1Field;
            }
            set {
                this.size1Field = value;
            }
        }
        
        /// <remarks/>
        public string size2 {
            get {
                return this.size2Field;
            }
            set {
                this.size2Field = value;
            }
        }
        
        /// <remarks/>
        public string size3 {
            get {
                return this.size3Field;
            }
            set {
                this.size3Field = value;
            }
        }
    }
}
