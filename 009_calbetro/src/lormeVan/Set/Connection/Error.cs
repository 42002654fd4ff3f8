using System.Collections.Generic;

namespace lormeVan.Set.Connection
{
    public partial class Error
    {
        /// <summary>
        /// Subiekt GT's faults ("GT:code: text") that have a text of this program's own; none has,
        /// so the ERP's own message stands.
        /// </summary>
        private static readonly Dictionary<string, string> Teksty = new Dictionary<string, string>();

        /// <summary>
        /// The text for a Subiekt GT fault code, or empty when there is none.
        /// </summary>
        public static string GetError(string kod)
        {
            string tekst;
            return kod != null && Teksty.TryGetValue(kod, out tekst) ? tekst : string.Empty;
        }
    }
}
