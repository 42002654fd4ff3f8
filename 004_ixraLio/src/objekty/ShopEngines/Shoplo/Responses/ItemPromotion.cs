/*
 * Holds item-level promotion data, with amount and type kept as raw strings.
 */
namespace ixraLio.objekty.ShopEngines.Shoplo.Responses
{
    public class ItemPromotion
    {
        public string title { get; set; }
        public string amount { get; set; }
        public string type { get; set; }
    }
}
