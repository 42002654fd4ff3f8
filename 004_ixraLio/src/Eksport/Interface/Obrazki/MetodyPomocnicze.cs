using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace ixraLio.Eksport.Interface.Obrazki
{
    /// <summary>
    /// Helpers of the picture export: which way a shop type takes pictures (FTP upload, as listed
    /// in Fabryka.GetFTP, or over HTTP as base64, every other type) and the file name used in
    /// rewritten URLs.
    /// </summary>
    public static class MetodyPomocnicze
    {
        /// <summary>
        /// True when the shop type has an FTP picture connector: GetFTP names it, as every other
        /// type gets its default, Reszta.
        /// </summary>
        public static bool CzyFTP(string webserwis)
        {
            return Fabryka.GetFTP(webserwis).GetType() != typeof(FTP.Reszta);
        }

        /// <summary>
        /// True when pictures of this shop type go over HTTP, which carries them base64-encoded.
        /// </summary>
        public static bool CheckBase64(string webserwis)
        {
            return !CzyFTP(webserwis);
        }

        /// <summary>
        /// Turns a title into a name fit for a rewritten URL: Polish letters and other diacritics
        /// lose their marks, everything else but letters, digits, dots, hyphens and underscores
        /// becomes a hyphen, runs of hyphens shrink to one, and the result is lower case.
        /// </summary>
        public static string NazwaModRewrite(string nazwa)
        {
            if (string.IsNullOrEmpty(nazwa))
                return string.Empty;

            string tekst = nazwa.Replace('ł', 'l').Replace('Ł', 'L').Normalize(NormalizationForm.FormD);
            var sb = new StringBuilder(tekst.Length);
            foreach (char c in tekst)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    sb.Append(c);
            }

            string wynik = Regex.Replace(sb.ToString().Normalize(NormalizationForm.FormC), @"[^A-Za-z0-9._-]+", "-");
            wynik = Regex.Replace(wynik, "-{2,}", "-").Trim('-');
            return wynik.ToLowerInvariant();
        }
    }
}
