using System.Xml.Schema;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ImagesProducts
{
    /// <summary>
    /// Text in one shop language: the language id as an attribute, the text as the element.
    /// </summary>
    public class prestashopImageLegendLanguage
    {
        [XmlAttribute]
        public int id { get; set; }
        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// Root of the XML answer to an image upload: the image the shop stored.
    /// </summary>
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class prestashop
    {
        public prestashopImage image { get; set; }
    }
}
