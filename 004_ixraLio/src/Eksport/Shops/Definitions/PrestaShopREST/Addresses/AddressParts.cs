using System.Xml.Schema;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Addresses
{
    /// <summary>
    /// Id of a linked resource, with its address as xlink:href.
    /// </summary>
    public class prestashopAddressId_customer
    {
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
        public string href { get; set; }
        [XmlText]
        public int Value { get; set; }
    }

    /// <summary>
    /// Id of a linked resource, with its address as xlink:href.
    /// </summary>
    public class prestashopAddressId_manufacturer
    {
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
        public string href { get; set; }
        [XmlText]
        public int Value { get; set; }
    }

    /// <summary>
    /// Id of a linked resource, with its address as xlink:href.
    /// </summary>
    public class prestashopAddressId_supplier
    {
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
        public string href { get; set; }
        [XmlText]
        public int Value { get; set; }
    }

    /// <summary>
    /// Id of a linked resource, with its address as xlink:href.
    /// </summary>
    public class prestashopAddressId_country
    {
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
        public string href { get; set; }
        [XmlText]
        public int Value { get; set; }
    }

    /// <summary>
    /// Id of a linked resource, with its address as xlink:href.
    /// </summary>
    public class prestashopAddressId_state
    {
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
        public string href { get; set; }
        [XmlText]
        public int Value { get; set; }
    }
}
