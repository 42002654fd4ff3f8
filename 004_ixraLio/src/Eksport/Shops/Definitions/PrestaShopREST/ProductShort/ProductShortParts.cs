using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ProductShort
{
    /// <summary>
    /// A product of the plain list (products without display=full): its id only.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class prestashopProduct
    {
        [XmlAttribute]
        public int id { get; set; }
    }
}
