using lormeVan.Fiscalization.Interface;

namespace lormeVan.Set
{
    /// <summary>
    /// Picks the implementation for an ERP or device id.
    /// </summary>
    public static partial class Fabryka
    {
        /// <summary>
        /// Cash-register driver for the brand chosen in the settings: 1 Posnet, 3 Elzab. Novitus (2)
        /// and "none" (0) have no driver and give null.
        /// </summary>
        public static IKasa MakeReceipt(int marka)
        {
            switch (marka)
            {
                case 1:
                    return new Posnet();
                case 3:
                    return new Elzab();
                default:
                    return null;
            }
        }
    }
}
