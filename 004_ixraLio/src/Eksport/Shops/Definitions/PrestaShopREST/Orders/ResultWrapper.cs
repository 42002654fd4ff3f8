using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Orders
{
    /// <summary>
    /// Order list reply root (orders?display=full); the list is null when the orders element is
    /// absent.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class prestashop
    {
        [System.Xml.Serialization.XmlArrayItemAttribute("order", IsNullable = false)]
        public List<prestashopOrder> orders { get; set; }
    }
}
