using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace ixraLio.objekty.online.EcoTrade.DuzyXML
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

        private productsItem[] itemField;

        private byte versionField;

        private string dateField;

        /// <remarks/>
        [XmlElement("item")]
        public productsItem[] item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public byte version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string date
        {
            get
            {
                return this.dateField;
            }
            set
            {
                this.dateField = value;
            }
        }
    }

   
}
