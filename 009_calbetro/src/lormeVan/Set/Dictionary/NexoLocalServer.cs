using System.Collections.Generic;

namespace lormeVan.Set.Dictionary.NexoLocalServer
{
    /// <summary>
    /// Texts of the nexo connection's refusals, by number.
    /// </summary>
    public static class NexoLocalServer
    {
        public static readonly Dictionary<int, string> error = new Dictionary<int, string>
        {
            { 5, "Połączenie z nexo otwiera się przez Sferę (Open z nazwą bazy); połączenie samym ciągiem ADO nie jest obsługiwane." }
        };
    }
}
