using System;
using System.Linq;

namespace bralaVik.main
{
    public static class pomoc
    {
        /// <summary>
        /// False when the name holds one of the exclusions (the comma list of the products settings'
        /// WykluczeniaSkladnikow: a kit whose name holds one is not split into its components), true
        /// otherwise. Case is ignored; blank entries exclude nothing.
        /// </summary>
        public static bool CheckWyjatkiWykluczenia(string nazwa, string[] wykluczenia)
        {
            if (string.IsNullOrEmpty(nazwa) || wykluczenia == null)
                return true;
            return !wykluczenia.Select(w => (w ?? string.Empty).Trim())
                .Any(w => w.Length > 0 && nazwa.IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0);
        }
    }
}
