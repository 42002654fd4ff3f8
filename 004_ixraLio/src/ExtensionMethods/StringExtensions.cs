using System;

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
    }
}
