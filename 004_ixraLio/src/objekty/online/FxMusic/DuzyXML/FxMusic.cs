using CsvHelper;
using CsvHelper.Configuration;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.FxMusic.DuzyXML
{
    #region "Duży XML"

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.iai-shop.com/developers/iof/extensions.phtml")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.iai-shop.com/developers/iof/extensions.phtml", IsNullable = false)]
    public class stock
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte id { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal quantity { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public decimal available_stock_quantity { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public decimal stock_quantity { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public byte availability_id { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool availability_idSpecified { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offerProductsProductSizesSizeStock
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte id { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal quantity { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offerProductsProductSrp
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal gross { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal net { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal vat { get; set; }
    }

    #endregion

}
