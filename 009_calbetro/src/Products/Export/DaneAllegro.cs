namespace Products.Export
{
    /// <summary>
    /// What ProductRepository.Allegro builds the Allegro product list from: the name column or
    /// text, the suffix added to it, the stock condition and whether promotions are reported.
    /// </summary>
    public class DaneAllegro
    {
        public string ProduktSuffix { get; set; } = string.Empty;

        public string NazwaProduktu { get; set; } = string.Empty;

        public string Stan { get; set; } = string.Empty;

        public bool CzyPromocje { get; set; }
    }
}
