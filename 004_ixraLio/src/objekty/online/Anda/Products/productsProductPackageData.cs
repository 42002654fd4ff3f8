/*
 * Holds one package description of a product: a code, a quantity and optional measurements. Each
 * measurement has a companion bool ending in Specified, which XmlSerializer sets to true when the
 * element is present and checks before writing the value back, so a missing element can be told
 * apart from a real zero. code and quantity have no such companion.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Anda.Products
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class productsProductPackageData {
        
        private string codeField;
        
        /// <summary>
        /// Without a companion flag, a missing quantity element and an explicit 0 both read as 0.
        /// </summary>
        private ushort quantityField;
        
        /// <summary>
        /// Decimals parse in XML schema format: a length element of 30.5 gives 30.5m with
        /// lengthSpecified true, while no length element leaves 0 and false.
        /// </summary>
        private decimal lengthField;
        
        /// <summary>
        /// Read the flag before using its measurement; setting it to false also keeps length out of
        /// serialized output even when the value is not zero.
        /// </summary>
        private bool lengthFieldSpecified;

        private decimal widthField;
        
        private bool widthFieldSpecified;
        
        private decimal heightField;
        
        private bool heightFieldSpecified;
        
        /// <summary>
        /// cubage is a float, binary floating point, so a value such as 0.1 is stored
        /// approximately, unlike the decimal fields.
        /// </summary>
        private float cubageField;
        
        private bool cubageFieldSpecified;
        
        private decimal weightField;
        
        private bool weightFieldSpecified;
        
        private decimal grossWeightField;
        
        private bool grossWeightFieldSpecified;
        
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        public ushort quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        public decimal length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag from being read or written as an element of its own; the
        /// serializer ties it to length only through the name.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lengthSpecified {
            get {
                return this.lengthFieldSpecified;
            }
            set {
                this.lengthFieldSpecified = value;
            }
        }
        
        public decimal width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        /// <summary>
        /// Same pairing rule, tied to width.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool widthSpecified {
            get {
                return this.widthFieldSpecified;
            }
            set {
                this.widthFieldSpecified = value;
            }
        }
        
        public decimal height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        /// <summary>
        /// Same pairing rule, tied to height.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool heightSpecified {
            get {
                return this.heightFieldSpecified;
            }
            set {
                this.heightFieldSpecified = value;
            }
        }
        
        public float cubage {
            get {
                return this.cubageField;
            }
            set {
                this.cubageField = value;
            }
        }
        
        /// <summary>
        /// Same pairing rule, tied to cubage.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cubageSpecified {
            get {
                return this.cubageFieldSpecified;
            }
            set {
                this.cubageFieldSpecified = value;
            }
        }
        
        public decimal weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        /// <summary>
        /// Same pairing rule, tied to weight.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool weightSpecified {
            get {
                return this.weightFieldSpecified;
            }
            set {
                this.weightFieldSpecified = value;
            }
        }
        
        public decimal grossWeight {
            get {
                return this.grossWeightField;
            }
            set {
                this.grossWeightField = value;
            }
        }
        
        /// <summary>
        /// Same pairing rule, tied to grossWeight.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grossWeightSpecified {
            get {
                return this.grossWeightFieldSpecified;
            }
            set {
                this.grossWeightFieldSpecified = value;
            }
        }
    }
}
