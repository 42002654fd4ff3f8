/*
 * Parses a string as a decimal using a caller-chosen decimal separator, and returns zero when
 * parsing fails.
 */
using System;
using System.Globalization;
using System.Linq;

namespace ixraLio.Data.Processing
{
    public static class StringExtension
    {
        public static decimal ToDecimal(this string str,string separator = ",")
        {
            decimal value = Decimal.Zero;

            // Cloning gives a writable copy, because the shared invariant culture is read-only.
            var ci = System.Globalization.CultureInfo.InvariantCulture.Clone() as System.Globalization.CultureInfo;
            ci.NumberFormat.NumberDecimalSeparator = separator;

            // The result is ignored, so null or unparsable input leaves value at zero.
            decimal.TryParse(str, System.Globalization.NumberStyles.Any, ci, out value);
            return value;
        }
    }
}
