namespace ixraLio.objekty.ShopEngines.Shoplo
{
    /// <summary>
    /// Resources of the Shoplo API that the helpers address.
    /// </summary>
    public static class Constants
    {
        public const string URI_PRODUCT = "products";

        public const string URI_VARIANT = "products/variants";
    }
}
