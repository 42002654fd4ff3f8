/*
 * Chooses the stock quantity: legacyIlosc when the flag is off, otherwise floored physical stock,
 * null when only virtual stock is positive, and zero in every other case.
 */
using System;

namespace ixraLio.Helpers
{
    internal static class StockDecision
    {
        public static decimal? ResolveSellyQuantity(decimal? stanFiz, decimal? stanWir, decimal legacyIlosc, bool sellyNullEnabled)
        {
            if (!sellyNullEnabled)
                return legacyIlosc;

            var fiz = stanFiz ?? legacyIlosc;
            var wir = stanWir ?? 0m;

            if (fiz > 0)
                return Math.Floor(fiz);

            if (wir > 0)
                return null;

            return 0m;
        }
    }
}
