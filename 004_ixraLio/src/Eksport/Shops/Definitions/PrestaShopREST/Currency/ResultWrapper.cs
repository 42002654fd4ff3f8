using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Currency
{
    /// <summary>
    /// Currency list reply root (currencies?display=full); the list is null when the currencies
    /// element is absent.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class prestashop
    {
        [System.Xml.Serialization.XmlArrayItemAttribute("currency", IsNullable = false)]
        public List<prestashopCurrency> currencies { get; set; }
    }
}
