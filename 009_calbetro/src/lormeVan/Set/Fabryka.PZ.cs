using lormeVan.Set.PZ;

namespace lormeVan.Set
{
    public static partial class Fabryka
    {
        /// <summary>
        /// Goods receipt of drop-shipped orders: nexo (2) through Sfera, Subiekt GT (1) through its
        /// COM documents; any other ERP gets the service that reports it can't.
        /// </summary>
        public static IPZ GetPZ(int idProgramu)
        {
            switch (idProgramu)
            {
                case 1:
                    return new global::Integration.Subiekt.PzDocumentService();
                case 2:
                    return new global::DropShippingPz.DropShippingImporter();
                default:
                    return new global::GoodsReceipt.DropShipping.GoodsReceiptService();
            }
        }
    }
}
