/*
 * Classes that XmlSerializer uses to read a product parameter reply whose root element is
 * TMEParametry. Produkty holds ProductList elements, each holding Product elements. Every product
 * carries its Symbol and a ParameterList of Parameter entries. Each parameter pairs a numeric id
 * and a name with a numeric value id and a text value.
 */
namespace ixraLio.objekty.online.TransferMultisortElektronik.ParametryXML {
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class TMEParametry {

        private TMEParametryProductListProduct[][] produktyField;

        /// <summary>
        /// Jagged array. Produkty[i] is the i-th ProductList and Produkty[i][j] its j-th Product.
        /// Three products split across two ProductList elements arrive as two inner arrays.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("ProductList", IsNullable = false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Product", IsNullable = false, NestingLevel = 1)]
        public TMEParametryProductListProduct[][] Produkty {
            get {
                return this.produktyField;
            }
            set {
                this.produktyField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class TMEParametryProductListProduct {

        private string symbolField;

        private TMEParametryProductListProductParameter[] parameterListField;

        public string Symbol {
            get {
                return this.symbolField;
            }
            set {
                this.symbolField = value;
            }
        }

        /// <summary>
        /// Each Parameter child becomes one entry in document order. A product with no
        /// ParameterList element keeps null here, not an empty array.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Parameter", IsNullable = false)]
        public TMEParametryProductListProductParameter[] ParameterList {
            get {
                return this.parameterListField;
            }
            set {
                this.parameterListField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class TMEParametryProductListProductParameter {

        private int parameterIdField;

        private string parameterNameField;

        private int parameterValueIdField;

        private string parameterValueField;

        /// <summary>
        /// ParameterId and ParameterValueId must parse as whole numbers. Empty text in either makes
        /// deserialization fail, while a missing element reads as 0.
        /// </summary>
        public int ParameterId {
            get {
                return this.parameterIdField;
            }
            set {
                this.parameterIdField = value;
            }
        }

        public string ParameterName {
            get {
                return this.parameterNameField;
            }
            set {
                this.parameterNameField = value;
            }
        }

        public int ParameterValueId {
            get {
                return this.parameterValueIdField;
            }
            set {
                this.parameterValueIdField = value;
            }
        }

        /// <summary>
        /// The value is kept as text, so numeric values and their units stay unparsed.
        /// </summary>
        public string ParameterValue {
            get {
                return this.parameterValueField;
            }
            set {
                this.parameterValueField = value;
            }
        }
    }
}
