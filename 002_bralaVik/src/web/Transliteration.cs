/*
 * Converts Cyrillic and Greek text to Latin letters one character at a time, using tables built
 * once when the class loads. Supports tells which language codes are handled. ToLatin looks up
 * each character in lower case through Find, which uses only the Greek table for "gr" and
 * otherwise lets the Ukrainian or Bulgarian overrides win over the common Cyrillic table.
 * Characters without an entry pass through unchanged.
 */
using System.Collections.Generic;
using System.Text;

namespace bralaVik.web
{
    /// <summary>
    /// Cyrillic and Greek letters in Latin ones, for dok.TranslateToEnglish.
    /// </summary>
    internal static class Transliteration
    {
        /// <summary>
        /// The letters ъ and ь map to an empty string, so they drop out of the output.
        /// </summary>
        private static readonly Dictionary<char, string> Cyrillic = Table(
            "а:a б:b в:v г:g д:d е:e ё:e ж:zh з:z и:i й:y к:k л:l м:m н:n о:o п:p р:r с:s т:t у:u ф:f х:kh ц:ts ч:ch ш:sh щ:shch ъ: ы:y ь: э:e ю:yu я:ya і:i ї:yi є:ye ґ:g");

        // Ukrainian and Bulgarian read some letters otherwise than Russian.
        private static readonly Dictionary<char, string> Ukrainian = Table("г:h и:y х:kh щ:shch");
        /// <summary>
        /// Only consulted for "bg". For example, щ gives "sht" here instead of "shch".
        /// </summary>
        private static readonly Dictionary<char, string> Bulgarian = Table("ъ:a щ:sht ж:zh х:h");

        private static readonly Dictionary<char, string> Greek = Table(
            "α:a β:v γ:g δ:d ε:e ζ:z η:i θ:th ι:i κ:k λ:l μ:m ν:n ξ:x ο:o π:p ρ:r σ:s ς:s τ:t υ:y φ:f χ:ch ψ:ps ω:o ά:a έ:e ή:i ί:i ό:o ύ:y ώ:o ϊ:i ϋ:y ΐ:i ΰ:y");

        public static bool Supports(string language)
        {
            switch (language)
            {
                case "ua":
                case "ru":
                case "bg":
                case "cy":
                case "gr":
                    return true;
                default:
                    return false;
            }
        }

        public static string ToLatin(string text, string language)
        {
            if (string.IsNullOrEmpty(text)) return text;
            var sb = new StringBuilder(text.Length);
            foreach (var c in text)
            {
                // Table keys are lower case only, so Ж is looked up as ж.
                var lower = char.ToLowerInvariant(c);
                string latin;
                if (!Find(lower, language, out latin))
                {
                    sb.Append(c);
                    continue;
                }
                // Only the first Latin letter takes the capital: Ж gives "zh", then "Zh". Empty
                // mappings are skipped because there is nothing to capitalise.
                if (c != lower && latin.Length > 0)
                    latin = char.ToUpperInvariant(latin[0]) + latin.Substring(1);
                sb.Append(latin);
            }
            return sb.ToString();
        }

        private static bool Find(char c, string language, out string latin)
        {
            // For "gr", Cyrillic letters find no entry and stay as they are.
            if (language == "gr") return Greek.TryGetValue(c, out latin);
            if (language == "ua" && Ukrainian.TryGetValue(c, out latin)) return true;
            if (language == "bg" && Bulgarian.TryGetValue(c, out latin)) return true;
            // "ru" and "cy" use this table alone. Letters that an override lacks fall back to it.
            return Cyrillic.TryGetValue(c, out latin);
        }

        private static Dictionary<char, string> Table(string pairs)
        {
            var d = new Dictionary<char, string>();
            foreach (var p in pairs.Split(' '))
            {
                var i = p.IndexOf(':');
                // A pair like "ъ:" has nothing after the colon and stores an empty string.
                d[p[0]] = p.Substring(i + 1);
            }
            return d;
        }
    }
}
