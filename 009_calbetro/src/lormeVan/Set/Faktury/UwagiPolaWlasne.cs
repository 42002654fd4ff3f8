namespace lormeVan.Set.Faktury
{
    /// <summary>
    /// A custom field of the ERP document (its name, Pole) and the value to write in it.
    /// </summary>
    public class UwagiPolaWlasne
    {
        public string Pole { get; set; } = string.Empty;

        public string Wartosc { get; set; } = string.Empty;
    }
}
