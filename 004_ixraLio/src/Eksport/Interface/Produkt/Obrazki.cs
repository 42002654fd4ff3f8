namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Names the picture senders share with the product export (imported with using static).
    /// </summary>
    public static class Obrazki
    {
        /// <summary>
        /// Kinds of shop rows that a picture sender keeps in the shop cache (CacheShop.Typ):
        /// products, and variants (products with a parent). They share the cache's number space
        /// with TypDictionary: products take its Product number, variants the next free one.
        /// </summary>
        public enum Base
        {
            Products = (int)TypDictionary.Product,
            Variants = 26
        }
    }
}
