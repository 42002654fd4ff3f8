using lormeVan.Set.Produkty;

namespace lormeVan.Set
{
    public static partial class Fabryka
    {
        /// <summary>
        /// The products of the ERP: WAPRO MAG (3). The other ERPs have none in this program.
        /// </summary>
        public static iProdukty GetProdukt(int idProgramu)
        {
            switch (idProgramu)
            {
                case 3:
                    return new global::App.ProductSync.ProductGateway();
                default:
                    return null;
            }
        }
    }
}
