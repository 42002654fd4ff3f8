using System;

namespace ixraLio.ExtensionMethods
{
    /// <summary>
    /// Extensions of a number of milliseconds.
    /// </summary>
    public static class LongExtensions
    {
        /// <summary>
        /// The elapsed time as the export reports write it: hours, minutes, seconds and
        /// milliseconds (e.g. "0h, 2m, 5s, 120ms"); hours go past 24 rather than into days.
        /// </summary>
        public static string GetTime(this long milliseconds)
        {
            TimeSpan czas = TimeSpan.FromMilliseconds(milliseconds);
            return string.Format("{0}h, {1}m, {2}s, {3}ms", (int)czas.TotalHours, czas.Minutes, czas.Seconds, czas.Milliseconds);
        }
    }
}
