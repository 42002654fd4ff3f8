using System;
using System.Globalization;

namespace ixraLio.objekty
{
    /// <summary>
    /// The connection with the shop's web service of a setting (the main window's check) and the
    /// token date its settings keep as text.
    /// </summary>
    public static partial class checkPol2Web
    {
        /// <summary>
        /// The token's expiry date stored in the web service settings (Webserwis.TokenDate); null
        /// when none is stored or the text is no date.
        /// </summary>
        public static DateTime? SetTokenDate(string tokenDate)
        {
            DateTime result;
            if (!string.IsNullOrWhiteSpace(tokenDate)
                && DateTime.TryParse(tokenDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
                return result;
            return null;
        }
    }
}
