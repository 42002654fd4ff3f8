using System.Collections.Generic;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Currency
{
    /// <summary>
    /// Currency name, one text per shop language.
    /// </summary>
    public class prestashopCurrencyName
    {
        [XmlElement("language")]
        public List<string> language { get; set; }
    }

    /// <summary>
    /// Currency symbol, one text per shop language.
    /// </summary>
    public class prestashopCurrencySymbol
    {
        [XmlElement("language")]
        public List<string> language { get; set; }
    }
}
