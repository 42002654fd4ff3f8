using System.Xml.Schema;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ProductFeatureValues
{
    /// <summary>
    /// Id of a linked resource, with its address as xlink:href.
    /// </summary>
    public class prestashopProduct_feature_valueId_feature
    {
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
        public string href { get; set; }
        [XmlText]
        public int Value { get; set; }
    }

    /// <summary>
    /// Text in one shop language: the language id as an attribute, the text as the element.
    /// </summary>
    public class prestashopProduct_feature_valueLanguage
    {
        [XmlAttribute]
        public int id { get; set; }
        [XmlText]
        public string Value { get; set; }
    }
}
