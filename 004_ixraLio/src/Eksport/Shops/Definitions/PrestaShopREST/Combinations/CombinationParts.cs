using System.Xml.Schema;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Combinations
{
    /// <summary>
    /// Id of a linked resource, with its address as xlink:href.
    /// </summary>
    public class prestashopCombinationId_product
    {
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
        public string href { get; set; }
        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// The option values that make up the combination.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class prestashopCombinationAssociationsProduct_option_values
    {
        [XmlElement("product_option_value")]
        public System.Collections.Generic.List<prestashopCombinationAssociationsProduct_option_valuesProduct_option_value> product_option_value { get; set; }
    }

    public class prestashopCombinationAssociationsProduct_option_valuesProduct_option_value
    {
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
        public string href { get; set; }
        public int id { get; set; }
    }

    /// <summary>
    /// Images node of the combination; only its attributes are read.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class prestashopCombinationAssociationsImages
    {
        [XmlAttribute]
        public string nodeType { get; set; }
        [XmlAttribute]
        public string api { get; set; }
    }
}
