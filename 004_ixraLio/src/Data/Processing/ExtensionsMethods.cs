using System.Linq;

namespace ixraLio.Data.Processing
{
    public static class ExtensionsMethods
    {
        /// <summary>
        /// Returns the trimmed code when it is a valid EAN/GTIN (8, 12, 13 or 14 digits with a
        /// matching check digit), otherwise null; Product.EAN stores what this returns.
        /// </summary>
        public static string IsValidEAN(string ean)
        {
            if (string.IsNullOrWhiteSpace(ean))
                return null;

            string code = ean.Trim();
            if (!(code.Length == 8 || code.Length == 12 || code.Length == 13 || code.Length == 14) || !code.All(char.IsDigit))
                return null;

            // Weights 3 and 1 alternate from the digit next to the check digit leftwards.
            int sum = 0;
            for (int i = code.Length - 2, w = 3; i >= 0; i--, w = 4 - w)
                sum += (code[i] - '0') * w;

            return (10 - sum % 10) % 10 == code[code.Length - 1] - '0' ? code : null;
        }
    }
}
