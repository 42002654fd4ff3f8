using PhoneNumbers;

namespace ixraLio.Helpers
{
    public static class PhoneNormalizer
    {
        /// <summary>
        /// Zwraca numer telefonu w formacie E.164 (np. +48601234567),
        /// albo null, jeśli numer jest nieprawidłowy.
        /// </summary>
        public static string ToE164OrNull(string rawPhone, string iso2CountryCode)
        {
            // Null, empty or whitespace-only input returns null without parsing.
            if (string.IsNullOrWhiteSpace(rawPhone))
                return null;

            // Normalizacja "00" → "+"
            rawPhone = rawPhone.Trim();
            // The international "00" prefix is rewritten as "+" so the library reads what follows
            // as a country code, not a local number.
            if (rawPhone.StartsWith("00"))
                rawPhone = "+" + rawPhone.Substring(2);

            var phoneUtil = PhoneNumberUtil.GetInstance();

            // Parse errors go to the catch below, so invalid input returns null instead of
            // throwing.
            try
            {
                // Domyślnie Polska — jeżeli brak kodu kraju
                var region = string.IsNullOrWhiteSpace(iso2CountryCode)
                              ? "PL"
                              : iso2CountryCode.ToUpperInvariant();

                // Parsowanie numeru w kontekście regionu
                PhoneNumber parsed = phoneUtil.Parse(rawPhone, region);

                // A number that parses but fails validation also returns null.
                if (!phoneUtil.IsValidNumber(parsed))
                    return null;

                // Format E.164
                return phoneUtil.Format(parsed, PhoneNumberFormat.E164);
            }
            catch
            {
                return null;
            }
        }
    }

}
