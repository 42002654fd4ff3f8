/*
 * Defines XmlSerializer classes for parts of the Angara small XML feed: a product's price, its srp
 * element and one entry of its size list. Prices and weight are kept as attribute strings. No
 * number parsing happens here, so any separator or format passes through untouched.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Angara.MalyXML
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProductPrice
    {
        /// <summary>
        /// gross and net come from attributes on the price element; absent attributes leave them
        /// null.
        /// </summary>
        private string grossField;

        private string netField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string gross
        {
            get => grossField;
            set => grossField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string net
        {
            get => netField;
            set => netField = value;
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProductSrp
    {
        /// <summary>
        /// Same gross and net attribute shape as productsProductPrice, read from the srp element.
        /// </summary>
        private string grossField;

        private string netField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string gross
        {
            get => grossField;
            set => grossField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string net
        {
            get => netField;
            set => netField = value;
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProductSizesSize
    {
        /// <summary>
        /// stock is a child element; id, code_producer, code and weight are attributes of the size
        /// element.
        /// </summary>
        private productsProductSizesSizeStock stockField;

        private string idField;

        private string code_producerField;

        /// <summary>
        /// On reading, the serializer sets this flag when the code_producer attribute is present.
        /// On writing, code_producer is emitted only while the flag is true, so setting the string
        /// alone leaves it out.
        /// </summary>
        private bool code_producerFieldSpecified;

        private string codeField;

        /// <summary>
        /// weight stays a string here, unlike the decimal weight of the Amio feed, so any unit or
        /// separator in the attribute is kept as written.
        /// </summary>
        private string weightField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stock")]
        public productsProductSizesSizeStock stock
        {
            get => stockField;
            set => stockField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id
        {
            get => idField;
            set => idField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string code_producer
        {
            get => code_producerField;
            set => code_producerField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool code_producerSpecified
        {
            get => code_producerFieldSpecified;
            set => code_producerFieldSpecified = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string code
        {
            get => codeField;
            set => codeField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string weight
        {
            get => weightField;
            set => weightField = value;
        }
    }
}
