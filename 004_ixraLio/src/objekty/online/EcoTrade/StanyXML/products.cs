using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace ixraLio.objekty.online.EcoTrade.StanyXML
{
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public partial class products
    {

        private productsProduct[] productField;

        private ushort elmentsField;

        private ushort clientidField;

        private string langField;

        private string datetimeField;

        /// <remarks/>
        [XmlElement("product")]
        public productsProduct[] product
        {
            get
            {
                return this.productField;
            }
            set
            {
                this.productField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public ushort elments
        {
            get
            {
                return this.elmentsField;
            }
            set
            {
                this.elmentsField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public ushort clientid
        {
            get
            {
                return this.clientidField;
            }
            set
            {
                this.clientidField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string lang
        {
            get
            {
                return this.langField;
            }
            set
            {
                this.langField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string datetime
        {
            get
            {
                return this.datetimeField;
            }
            set
            {
                this.datetimeField = value;
            }
        }
    }

}
