using System;

namespace lormeVan.Set.Zamowienia
{
    /// <summary>
    /// One timing entry of an import: what was measured and when it started.
    /// </summary>
    public class InputDebug
    {
        public DateTime Start { get; set; }

        public string Description { get; set; }
    }
}
