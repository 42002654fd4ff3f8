using lormeVan.Get.Produkty;

namespace lormeVan.Get
{
    public static partial class Fabryka
    {
        /// <summary>
        /// The product reader of the products screen: Products.Export.ProductRepository, which reads
        /// the program's emoIntegracje tables in the ERP's database, whichever ERP it is.
        /// </summary>
        public static IProdukty GetProdukt(int idProgramu)
        {
            return new global::Products.Export.ProductRepository();
        }
    }
}
