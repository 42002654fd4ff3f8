using lormeVan.Set.Produkty;

namespace lormeVan.Set
{
    public static partial class Fabryka
    {
        /// <summary>
        /// The products of the ERP: WAPRO MAG (3), the ERP web service (7). The other ERPs have
        /// none in this program.
        /// </summary>
        public static iProdukty GetProdukt(int idProgramu)
        {
            switch (idProgramu)
            {
                case 3:
                    return new global::App.ProductSync.ProductGateway();
                case 7:
                    return new WebAPI();
                default:
                    return null;
            }
        }
    }
}
