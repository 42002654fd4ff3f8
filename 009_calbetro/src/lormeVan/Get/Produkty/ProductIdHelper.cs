namespace lormeVan.Get.Produkty
{
    /// <summary>
    /// Id of a product row that the products screen makes from an article linked by symbol to a
    /// good with a feature (PowielDane): the good's own id when no feature is set, otherwise an id
    /// taken from the good's key and its feature ids. Such ids are negative, so they never meet
    /// an id the ERP gives out.
    /// </summary>
    public static class ProductIdHelper
    {
        public static int? CalculateProductId(int idTowar, int idCecha, int idCechaCo, string klucz)
        {
            if (idCecha == 0 && idCechaCo == 0)
            {
                return idTowar;
            }
            unchecked
            {
                int hash = 17;
                foreach (char c in string.Format("{0}|{1}|{2}", klucz, idCecha, idCechaCo))
                {
                    hash = hash * 31 + c;
                }
                return -(hash & int.MaxValue) - 1;
            }
        }
    }
}
