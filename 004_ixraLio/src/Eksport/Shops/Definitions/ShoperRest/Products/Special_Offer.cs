namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Products
{
    /// <summary>
    /// The product's running promotion as the shop reads it back; promo_id 0 means none.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Special_Offer
    {
        public int promo_id { get; set; }
        public decimal? discount_wholesale { get; set; }
        public decimal? discount_special { get; set; }
    }
}
