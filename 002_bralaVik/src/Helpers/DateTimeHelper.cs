using System;
using System.Globalization;

namespace bralaVik.Helpers
{
    public static class DateTimeHelper
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Seconds from 1970-01-01 UTC to the given time (a local time unless its Kind says UTC); also
        /// called on a date (date.DateTimeToUnixTimestamp()).
        /// </summary>
        public static int DateTimeToUnixTimestamp(this DateTime dateTime)
        {
            return (int)(dateTime.ToUniversalTime() - Epoch).TotalSeconds;
        }

        /// <summary>
        /// The local time that many seconds after 1970-01-01 UTC.
        /// </summary>
        public static DateTime UnixTimestampToDateTime(long unixTimestamp)
        {
            return Epoch.AddSeconds(unixTimestamp).ToLocalTime();
        }

        /// <summary>
        /// The date in the text, or null when the text holds none.
        /// </summary>
        public static DateTime? ParseString(string value)
        {
            DateTime result;
            if (DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out result)) return result;
            if (DateTime.TryParse(value, out result)) return result;
            return null;
        }
    }
}
