namespace ixraLio.Eksport.Shops.Definitions.Ceneo.Error
{
    /// <summary>
    /// Error body of the Ceneo API.
    /// </summary>
    public class Error
    {
        public string Message { get; set; }
    }
}
