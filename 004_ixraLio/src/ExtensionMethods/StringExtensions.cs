using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace ixraLio.ExtensionMethods
{
    public static partial class StringExtensions
    {
        /// <summary>
        /// The Polish noun form for a count: one for 1, few for counts ending in 2–4 (but not
        /// 12–14), many for every other count (0, 5–21, 25…).
        /// </summary>
        public static string PlCount(int count, string one, string few, string many)
        {
            int n = Math.Abs(count);
            if (n == 1)
                return one;
            int last = n % 10;
            int lastTwo = n % 100;
            if (last >= 2 && last <= 4 && (lastTwo < 12 || lastTwo > 14))
                return few;
            return many;
        }

        /// <summary>
        /// The SHA-1 of the text's UTF-8 bytes as 40 lowercase hex digits, the same hash the
        /// shop login builds (session_iaiShop.HashPassword).
        /// </summary>
        public static string SHA1(this string value)
        {
            return ixraLio.objekty.Action.session_iaiShop.HashPassword(value);
        }

        /// <summary>
        /// The address with one more query parameter: "?" before the first, "&amp;" after; the value
        /// escaped for a URL.
        /// </summary>
        public static string AddGetParameter(this string url, string name, string value)
        {
            return url + (url.Contains("?") ? "&" : "?") + name + "=" + Uri.EscapeDataString(value ?? string.Empty);
        }

        /// <summary>
        /// As AddGetParameter, with name and value as given (Magento's searchCriteria keys and values).
        /// </summary>
        public static string AddGetParameter2(this string url, string name, string value)
        {
            return url + (url.Contains("?") ? "&" : "?") + name + "=" + value;
        }

        /// <summary>
        /// A shop's URL key from a name: lowercase, Polish letters without their marks, every run of
        /// other characters one "-", none at the ends.
        /// </summary>
        public static string GenerateSlug(this string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            var sb = new StringBuilder();
            foreach (char c in value.ToLowerInvariant().Replace('ł', 'l').Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark)
                    continue;
                if (c < 128 && char.IsLetterOrDigit(c))
                    sb.Append(c);
                else if (sb.Length > 0 && sb[sb.Length - 1] != '-')
                    sb.Append('-');
            }
            return sb.ToString().Trim('-');
        }

        /// <summary>
        /// A marketplace's text order id as a number: its digits in order (the last 18 where
        /// there are more), 0 when it has none.
        /// </summary>
        public static long StringToBigInt(this string value)
        {
            string digits = new string((value ?? string.Empty).Where(char.IsDigit).ToArray());
            if (digits.Length > 18)
                digits = digits.Substring(digits.Length - 18);
            return digits.Length == 0 ? 0 : long.Parse(digits, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The MD5 of the text's UTF-8 bytes as 32 lowercase hex digits.
        /// </summary>
        public static string MD5(this string value)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(value ?? string.Empty)).Select(b => b.ToString("x2")));
        }
    }
}
