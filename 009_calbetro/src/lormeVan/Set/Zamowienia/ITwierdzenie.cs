namespace lormeVan.Set.Zamowienia
{
    /// <summary>
    /// Types that a sample document shares with the settings screen's test print (s_ustawienia's
    /// SamplesInvoice holds its Currencies).
    /// </summary>
    public interface ITwierdzenie
    {
        /// <summary>
        /// The currencies of a sample document; the test print reads none of them yet.
        /// </summary>
        public class Currencies
        {
        }
    }
}
