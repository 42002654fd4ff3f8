namespace erp_api.wapro
{
    /// <summary>
    /// The name under which the other parts call the WAPRO look-ups of VatPriceTools
    /// (erp_api.wapro.sys.znajdzTowar, sys.IdentityCena …).
    /// </summary>
    public class sys : VatPriceTools
    {
    }
}
