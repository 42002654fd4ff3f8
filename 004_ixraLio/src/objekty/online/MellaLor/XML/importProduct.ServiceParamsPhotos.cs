namespace ixraLio.objekty.online.MellaLor.XML{
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class importProductService {
        
        private importProductServiceService serviceField;
        
        private importProductServiceMarking markingField;
        
        private string valueField;
        
        private importProductServiceUnit unitField;
        
        public importProductServiceService service {
            get {
                return this.serviceField;
            }
            set {
                this.serviceField = value;
            }
        }
        
        public importProductServiceMarking marking {
            get {
                return this.markingField;
            }
            set {
                this.markingField = value;
            }
        }
        
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        public importProductServiceUnit unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class importProductParams {
        
        private object[] itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("battery", typeof(importProductParamsBattery))]
        [System.Xml.Serialization.XmlElementAttribute("capacity-mah", typeof(importProductParamsCapacitymah))]
        [System.Xml.Serialization.XmlElementAttribute("collection", typeof(importProductParamsCollection))]
        [System.Xml.Serialization.XmlElementAttribute("corners", typeof(importProductParamsCorners))]
        [System.Xml.Serialization.XmlElementAttribute("dimensions", typeof(importProductParamsDimensions))]
        [System.Xml.Serialization.XmlElementAttribute("extras", typeof(importProductParamsExtras))]
        [System.Xml.Serialization.XmlElementAttribute("features", typeof(importProductParamsFeatures))]
        [System.Xml.Serialization.XmlElementAttribute("finishes", typeof(importProductParamsFinishes))]
        [System.Xml.Serialization.XmlElementAttribute("flyleaf-material", typeof(importProductParamsFlyleafmaterial))]
        [System.Xml.Serialization.XmlElementAttribute("ink-color", typeof(importProductParamsInkcolor))]
        [System.Xml.Serialization.XmlElementAttribute("input-output-voltage", typeof(importProductParamsInputoutputvoltage))]
        [System.Xml.Serialization.XmlElementAttribute("material", typeof(importProductParamsMaterial))]
        [System.Xml.Serialization.XmlElementAttribute("mechanism", typeof(importProductParamsMechanism))]
        [System.Xml.Serialization.XmlElementAttribute("optional-refill", typeof(importProductParamsOptionalrefill))]
        [System.Xml.Serialization.XmlElementAttribute("package-dimensions", typeof(importProductParamsPackagedimensions))]
        [System.Xml.Serialization.XmlElementAttribute("package-weight", typeof(importProductParamsPackageweight))]
        [System.Xml.Serialization.XmlElementAttribute("packaging-pcs", typeof(importProductParamsPackagingpcs))]
        [System.Xml.Serialization.XmlElementAttribute("pages-material", typeof(importProductParamsPagesmaterial))]
        [System.Xml.Serialization.XmlElementAttribute("pages-pattern", typeof(importProductParamsPagespattern))]
        [System.Xml.Serialization.XmlElementAttribute("pages-sheets", typeof(importProductParamsPagessheets))]
        [System.Xml.Serialization.XmlElementAttribute("refill", typeof(importProductParamsRefill))]
        [System.Xml.Serialization.XmlElementAttribute("sleeve", typeof(importProductParamsSleeve))]
        [System.Xml.Serialization.XmlElementAttribute("weight", typeof(importProductParamsWeight))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class importProductPhotos {
        
        private string mainField;
        
        private string[] additionalField;
        
        public string main {
            get {
                return this.mainField;
            }
            set {
                this.mainField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("additional")]
        public string[] additional {
            get {
                return this.additionalField;
            }
            set {
                this.additionalField = value;
            }
        }
    }
}
