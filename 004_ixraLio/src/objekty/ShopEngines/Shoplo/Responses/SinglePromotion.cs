/*
 * Wraps one Promotion in a single property, unlike the Promotion2 array in Promotions.
 */
namespace ixraLio.objekty.ShopEngines.Shoplo.Responses
{
    public class SinglePromotion
    {
        public Promotion promotion { get; set; }
    }
}
