using System.Globalization;

namespace bralaVik.Helpers
{
    public static class IntHelper
    {
        /// <summary>
        /// The number in the text, or 0 when the text is empty or no whole number; also called on a
        /// text ("P-3".Replace("P-", "").ParseString() reads a price level).
        /// </summary>
        public static int ParseString(this string value)
        {
            int result;
            return int.TryParse((value ?? string.Empty).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : 0;
        }
    }

    public static class LongHelper
    {
        /// <summary>
        /// The number in the text, or 0 when the text is empty or no whole number.
        /// </summary>
        public static long ParseString(string value)
        {
            long result;
            return long.TryParse((value ?? string.Empty).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : 0L;
        }
    }

    public static class DecimalHelper
    {
        /// <summary>
        /// The number in the text, with a dot or a comma as the decimal separator ("12.50" and
        /// "12,50" are 12.5), or 0 when the text is no number.
        /// </summary>
        public static decimal ParseString(string value)
        {
            decimal result;
            var text = (value ?? string.Empty).Trim().Replace(" ", string.Empty).Replace(',', '.');
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out result) ? result : 0m;
        }
    }
}
