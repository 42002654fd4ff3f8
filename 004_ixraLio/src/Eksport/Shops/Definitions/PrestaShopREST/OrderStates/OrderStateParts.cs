using System.Xml.Schema;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.OrderStates
{
    /// <summary>
    /// Text in one shop language: the language id as an attribute, the text as the element.
    /// </summary>
    public class prestashopOrder_stateLanguage
    {
        [XmlAttribute]
        public int id { get; set; }
        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// Text in one shop language: the language id as an attribute, the text as the element.
    /// </summary>
    public class prestashopOrder_stateLanguage1
    {
        [XmlAttribute]
        public int id { get; set; }
        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// Root of the XML answer to order_states: the shop's order states.
    /// </summary>
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class prestashop
    {
        [XmlArrayItem("order_state", IsNullable = false)]
        public System.Collections.Generic.List<prestashopOrder_state> order_states { get; set; }
    }
}
