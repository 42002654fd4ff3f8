using System;
using System.Linq;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;

namespace lormeVan.Set.Produkty
{
    /// <summary>
    /// Look-ups of products' data in a nexo session.
    /// </summary>
    public static partial class Nexo
    {
        /// <summary>
        /// The unit of measure whose symbol is jm (case and a trailing dot ignored, so "szt" finds
        /// "szt."); the first unit of the ERP when none matches.
        /// </summary>
        public static JednostkaMiary GetJM(string jm, Uchwyt conn)
        {
            var jednostki = conn.PodajObiektTypu<IJednostkiMiary>().Dane.Wszystkie().ToList();
            string szukana = (jm ?? string.Empty).Trim().TrimEnd('.');
            return jednostki.FirstOrDefault(j => string.Equals((j.Symbol ?? string.Empty).Trim().TrimEnd('.'), szukana, StringComparison.OrdinalIgnoreCase))
                ?? jednostki.FirstOrDefault();
        }
    }
}
