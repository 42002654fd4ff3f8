namespace allegro_api.obiekty.Allegro
{
    /// <summary>
    /// An Allegro category parameter as the shop stores it (allegro_AdditionalField): Allegro's
    /// id, its name and type code, whether it is required and used, and whether it carries the
    /// part number or the producer.
    /// </summary>
    public class AdditionalField
    {
        public int Id { get; set; }
        public string Allegro { get; set; }
        public string Nazwa { get; set; }
        public bool Aktywne { get; set; }
        public bool Wymagane { get; set; }
        public int Type { get; set; }
        public int Kategoria { get; set; }
        public bool PN { get; set; }
        public bool Producer { get; set; }
    }
}
