using System.Xml.Schema;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Orders
{
    /// <summary>
    /// Id of a linked resource, with its address as xlink:href.
    /// </summary>
    public class prestashopOrderId_address_delivery
    {
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
        public string href { get; set; }
        [XmlText]
        public int Value { get; set; }
    }

    /// <summary>
    /// Id of a linked resource, with its address as xlink:href.
    /// </summary>
    public class prestashopOrderId_address_invoice
    {
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
        public string href { get; set; }
        [XmlText]
        public int Value { get; set; }
    }

    /// <summary>
    /// Id of a linked resource, with its address as xlink:href.
    /// </summary>
    public class prestashopOrderId_cart
    {
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
        public string href { get; set; }
        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// Id of a linked resource, with its address as xlink:href.
    /// </summary>
    public class prestashopOrderId_currency
    {
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
        public string href { get; set; }
        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// Id of a linked resource, with its address as xlink:href.
    /// </summary>
    public class prestashopOrderId_lang
    {
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
        public string href { get; set; }
        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// Id of a linked resource, with its address as xlink:href.
    /// </summary>
    public class prestashopOrderId_customer
    {
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
        public string href { get; set; }
        [XmlText]
        public int Value { get; set; }
    }

    /// <summary>
    /// Id of a linked resource, with its address as xlink:href.
    /// </summary>
    public class prestashopOrderId_carrier
    {
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
        public string href { get; set; }
        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// Id of a linked resource, with its address as xlink:href.
    /// </summary>
    public class prestashopOrderCurrent_state
    {
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
        public string href { get; set; }
        [XmlText]
        public string Value { get; set; }
    }
}
