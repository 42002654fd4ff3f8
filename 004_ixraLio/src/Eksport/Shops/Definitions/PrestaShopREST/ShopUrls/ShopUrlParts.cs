using System.Xml.Schema;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ShopUrls
{
    /// <summary>
    /// Id of a linked resource, with its address as xlink:href.
    /// </summary>
    public class prestashopShop_urlId_shop
    {
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/1999/xlink")]
        public string href { get; set; }
        [XmlText]
        public int Value { get; set; }
    }
}
