namespace lormeVan.Set.Faktury
{
    /// <summary>
    /// A custom field of the ERP document (its name, Nazwa) and the value to write in it.
    /// </summary>
    public class UwagiPolaWlasne
    {
        public string Nazwa { get; set; } = string.Empty;

        public string Wartosc { get; set; } = string.Empty;
    }
}
