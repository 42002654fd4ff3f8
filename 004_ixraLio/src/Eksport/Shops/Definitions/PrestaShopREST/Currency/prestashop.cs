/*
 * Maps the prestashop root of a currency list, so XmlSerializer reads every currency into one
 * list.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Currency
{
    /// <summary>
    /// Root of currencies?display=full: the shop's currencies.
    /// </summary>
    [Obfuscation]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class prestashop
    {
        /// <summary>
        /// Expects a currencies wrapper holding one currency element per entry.
        /// </summary>
        [XmlArrayItem("currency", IsNullable = false)]
        public List<prestashopCurrency> currencies { get; set; }
    }
}
