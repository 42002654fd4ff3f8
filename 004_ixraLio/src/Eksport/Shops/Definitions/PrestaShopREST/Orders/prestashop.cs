using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Orders
{
    /// <summary>
    /// Root of orders?display=full: the orders; DoCollectionRequest reads "orders".
    /// </summary>
    [Obfuscation]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class prestashop
    {
        [XmlArrayItem("order", IsNullable = false)]
        public List<prestashopOrder> orders { get; set; }
    }
}
