using System.Xml.Schema;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ProductOptionValues
{
    /// <summary>
    /// Id of a linked resource, with its address as xlink:href.
    /// </summary>
    public class prestashopProduct_option_valueId_attribute_group
    {
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
        public string href { get; set; }
        [XmlText]
        public int Value { get; set; }
    }

    /// <summary>
    /// Text in one shop language: the language id as an attribute, the text as the element.
    /// </summary>
    public class prestashopProduct_option_valueLanguage
    {
        [XmlAttribute]
        public int id { get; set; }
        [XmlText]
        public string Value { get; set; }
    }
}
