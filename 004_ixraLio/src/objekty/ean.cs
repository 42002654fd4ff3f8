using System.Linq;

namespace ixraLio.objekty
{
    /// <summary>
    /// Checks of product codes: digits only, a length the standard allows and a check digit that
    /// matches (weights 3 and 1 from the right, without the check digit itself).
    /// </summary>
    public static class ean
    {
        /// <summary>
        /// EAN-8 or EAN-13.
        /// </summary>
        public static bool IsValidEan(this string code)
        {
            return code != null && (code.Length == 8 || code.Length == 13) && IsValidGtin(code);
        }

        /// <summary>
        /// GTIN-8, GTIN-12 (UPC), GTIN-13 or GTIN-14.
        /// </summary>
        public static bool IsValidGtin(string code)
        {
            if (code == null || !(code.Length == 8 || code.Length == 12 || code.Length == 13 || code.Length == 14) || !code.All(c => c >= '0' && c <= '9'))
                return false;
            int sum = 0;
            for (int i = code.Length - 2, weight = 3; i >= 0; i--, weight = 4 - weight)
                sum += (code[i] - '0') * weight;
            return (10 - sum % 10) % 10 == code[code.Length - 1] - '0';
        }
    }
}
