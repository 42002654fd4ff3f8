/*
 * Describes the shape of a smaller product document for XmlSerializer. A root element named ROOT
 * holds a DATA text, a targetNamespace attribute and repeated PRODUKT elements. Each PRODUKT holds
 * KOD, EAN and a decimal ILOSC. Properties are plain get/set over private fields.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.JS.MalyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.js.com.pl")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.js.com.pl", IsNullable = false)]
    public partial class ROOT
    {

        private string dATAField;

        private ROOTPRODUKT[] pRODUKTField;

        private string targetNamespaceField;

        public string DATA
        {
            get
            {
                return this.dATAField;
            }
            set
            {
                this.dATAField = value;
            }
        }

        /// <summary>
        /// XmlElement on the array means PRODUKT elements repeat directly under ROOT with no
        /// wrapper element, unlike the articles wrapper in DuzyXML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PRODUKT")]
        public ROOTPRODUKT[] PRODUKT
        {
            get
            {
                return this.pRODUKTField;
            }
            set
            {
                this.pRODUKTField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string targetNamespace
        {
            get
            {
                return this.targetNamespaceField;
            }
            set
            {
                this.targetNamespaceField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.js.com.pl")]
    public partial class ROOTPRODUKT
    {

        private string kODField;

        private string eANField;

        /// <summary>
        /// Parsed with culture-independent rules, so 3.5 loads but 3,5 makes the whole Deserialize
        /// call throw; a missing ILOSC element leaves 0.
        /// </summary>
        private decimal iLOSCField;

        public string KOD
        {
            get
            {
                return this.kODField;
            }
            set
            {
                this.kODField = value;
            }
        }

        public string EAN
        {
            get
            {
                return this.eANField;
            }
            set
            {
                this.eANField = value;
            }
        }

        public decimal ILOSC
        {
            get
            {
                return this.iLOSCField;
            }
            set
            {
                this.iLOSCField = value;
            }
        }
    }
}
