namespace lormeVan.Get.Produkty
{
    /// <summary>
    /// What the Allegro offer query of the product fetcher (IProdukty's implementation, Allegro)
    /// is built from: the suffix and name field of the product's offer title, the stock field, and
    /// whether promotions are reported.
    /// </summary>
    public class DaneAllegro
    {
        public string ProduktSuffix { get; set; }
        public string NazwaProduktu { get; set; }
        public string Stan { get; set; }
        public bool CzyPromocje { get; set; }
    }
}
