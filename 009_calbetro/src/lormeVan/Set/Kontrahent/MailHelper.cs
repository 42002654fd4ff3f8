using System;
using System.Linq;

namespace lormeVan.Set.Kontrahent
{
    /// <summary>
    /// E-mail addresses that do not tell one customer from another: none at all, or a
    /// marketplace's relay address that stands for the buyer only in that one order. A customer is
    /// then looked for by phone instead.
    /// </summary>
    public static class MailHelper
    {
        private static readonly string[] RelayDomains = { "allegromail.pl", "allegromail.com", "marketplace.amazon.", "members.ebay." };

        public static bool IsExcluded(string mail)
        {
            if (string.IsNullOrWhiteSpace(mail))
                return true;
            int at = mail.LastIndexOf('@');
            string domain = at < 0 ? string.Empty : mail.Substring(at + 1).Trim().ToLowerInvariant();
            return RelayDomains.Any(d => d.EndsWith(".", StringComparison.Ordinal) ? domain.StartsWith(d, StringComparison.Ordinal) || domain.Contains("." + d) : domain == d || domain.EndsWith("." + d, StringComparison.Ordinal));
        }
    }
}
