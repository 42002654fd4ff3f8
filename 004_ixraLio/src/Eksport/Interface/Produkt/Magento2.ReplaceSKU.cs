namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// SKU written into a Magento REST path or filter, as the Magento2 product handler calls it:
    /// the same escaping the order reader does with Zamowienia.Magento2.ReplaceSlash (an SKU
    /// holding "/" or "+" is URL-encoded, any other is sent as it is).
    /// </summary>
    internal static class Magento2SkuExtensions
    {
        public static string ReplaceSKU(this string sku)
        {
            return Zamowienia.Magento2.ReplaceSlash(sku);
        }
    }
}
