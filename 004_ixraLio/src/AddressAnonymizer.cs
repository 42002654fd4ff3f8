/*
 * Replaces the personal and company data on an adres object with fake Polish values. The values
 * come from SHA-256 of a seed plus the record's current fields, so the same record and seed give
 * the same output, and a different seed gives different data. AnonymizeInPlace hashes a
 * fingerprint once and reads fixed byte offsets of that hash to pick names, city, street, numbers,
 * postal code, phone and voivodeship from the static pools. Company records also get a NIP from
 * NipGenerator. AnonymizeEmail works on its own and hashes the lower-cased email with the seed.
 */
using bralaVik.web;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Tworzy powtarzalnie zanonimizowane wersje adresów (Platnik / Wysylka / Dostawa).
/// Ten sam input + ten sam seed => ten sam output. Inny seed => inne dane.
/// Działa in-place na obiektach bralaVik.web.adres.
/// </summary>
public static class AddressAnonymizer
{
    #region Public API

    public static string AnonymizeEmail(string originalEmail, string seed)
    {
        if (string.IsNullOrWhiteSpace(originalEmail))
            return string.Empty;

        using (var sha = SHA256.Create())
        {
            var bytes = sha.ComputeHash(
                Encoding.UTF8.GetBytes(seed + "|" + originalEmail.ToLowerInvariant()));

            var sb = new StringBuilder();
            for (int i = 0; i < 6; i++) sb.Append(bytes[i].ToString("x2"));

            return $"user_{sb}@anon.local";
        }
    }

    public static void AnonymizeInPlace(adres a, string seed)
    {
        if (a == null) return;

        // The fingerprint is taken before any field is overwritten, so changing any of these
        // original values, or the seed, gives a different hash and usually different picks. Kraj,
        // Numer and Lokal are not part of it.
        string fingerprint = $"{a.Id}|{a.Dokument}|{a.Nazwa}|{a.Imie}|{a.Nazwisko}|{a.Telefon}|{a.Ulica}|{a.Kod}|{a.Miasto}|{a.NIP}";
        var bytes = Sha256(seed + "|" + fingerprint);

        // Reads 4 hash bytes as an unsigned integer at offset % 28 and reduces it modulo mod,
        // which gives 0..mod-1. The wrap keeps the 4-byte read inside the 32-byte hash, so offsets
        // 28 and 32 read the same bytes as offsets 0 and 4.
        int NextInt(int offset, int mod)
            => (int)(BitConverter.ToUInt32(bytes, offset % (bytes.Length - 4)) % (uint)mod);

        string Pick(string[] arr, int offset) => arr[NextInt(offset, arr.Length)];

        // 1) ZACHOWAJ firmowość (jeśli był NIP lub flaga company)
        bool isCompany = a.Company || (!string.IsNullOrWhiteSpace(a.NIP) && a.NIP.Any(char.IsDigit));
        // A record counts as a company if it already had the flag or if its NIP holds any digit.
        // The flag is written back, so a record that only had a NIP ends up flagged.
        a.Company = isCompany;

        if (isCompany)
        {
            // Nazwa firmowa – wg puli
            a.Nazwa = Pick(CompanyNames, 0) + " Sp. z o.o.";
            // Imie/Nazwisko osoby kontaktowej
            a.Imie = Pick(FirstNames, 4);
            a.Nazwisko = Pick(LastNames, 8);

            // NIP – deterministyczny, 10 cyfr, zwykle inny dla innego seed.
            string key = a.Nazwa + "|" + a.Ulica + "|" + a.Numer + "|" + a.Miasto + "|" + a.Kod + "|" + a.Kraj;
            // The NIP key mixes the new Nazwa with the still-original Ulica, Numer, Miasto, Kod
            // and Kraj, because the address fields are regenerated only after this block.
            a.NIP = NipGenerator.FromKey(seed, key);
        }
        else
        {
            // Osoba fizyczna – Nazwa = "Imię Nazwisko"
            a.Imie = Pick(FirstNames, 4);
            a.Nazwisko = Pick(LastNames, 8);
            // For a private person, Nazwa is rebuilt from the fake first and last name, e.g. "Anna
            // Mazur", and the NIP is set to empty.
            a.Nazwa = a.Imie + " " + a.Nazwisko;

            // Dla osoby brak NIP
            a.NIP = "";
        }

        // 2) Adres – generuj jeden zestaw
        a.Miasto = Pick(Cities, 12);
        a.Ulica = "ul. " + Pick(Streets, 16);
        // NextInt(20, 199) yields 0..198, so the house number is 1..199.
        a.Numer = (1 + NextInt(20, 199)).ToString();         // nr 1..199
        // The flat is empty when the draw at offset 24 gives 0 out of 5 possible values; otherwise
        // it is 1..80.
        a.Lokal = NextInt(24, 5) == 0 ? "" : (1 + NextInt(28, 80)).ToString(); // ~20% bez lokalu
        a.Kod = GeneratePostalCode(bytes);                   // PL xx-xxx
        a.Wojewodztwo = Pick(Voivodeships, 32);
        // The country is not anonymized; only a blank value is replaced by PL.
        a.Kraj = string.IsNullOrWhiteSpace(a.Kraj) ? "PL" : a.Kraj; // puste => PL

        // 3) Telefon – 9 cyfr bez kierunkowego
        a.Telefon = GeneratePhone(bytes);

        // 4) DeliveryPoint – czyścimy, jeśli był ustawiony
        if (!string.IsNullOrWhiteSpace(a.DeliveryPoint))
        {
            // Any delivery point id is cleared rather than replaced by a fake one.
            a.DeliveryPoint = "";
        }
    }
    #endregion

    #region Helpers – PL Data

    /// <summary>
    /// Picks index these pools with NextInt modulo the pool length, so entries can be added or
    /// removed without breaking indexing, but the output for a given seed changes when they are.
    /// </summary>
    private static readonly string[] FirstNames =
    {
        "Jan","Adam","Piotr","Paweł","Tomasz","Marek","Kamil","Michał","Łukasz","Karol",
        "Anna","Katarzyna","Agnieszka","Maria","Magdalena","Joanna","Ewa","Zuzanna","Oliwia","Natalia"
    };

    private static readonly string[] LastNames =
    {
        "Nowak","Kowalski","Wiśniewski","Wójcik","Kowalczyk","Kamiński","Lewandowski","Zieliński","Szymański","Woźniak",
        "Dąbrowski","Kozłowski","Jankowski","Mazur","Krawczyk","Piotrowski","Grabowski","Nowakowski","Pawłowski","Michalski"
    };

    private static readonly string[] Cities =
    {
        "Warszawa","Kraków","Wrocław","Poznań","Gdańsk","Szczecin","Bydgoszcz","Lublin","Białystok","Katowice",
        "Rzeszów","Olsztyn","Opole","Toruń","Kielce","Gliwice","Zabrze","Gdynia","Częstochowa","Radom"
    };

    private static readonly string[] Streets =
    {
        "Kwiatowa","Polna","Leśna","Słoneczna","Krótka","Długa","Lipowa","Brzozowa","Szkolna","Ogrodowa",
        "Kościelna","Łąkowa","Wiosenna","Jesienna","Zielona","Parkowa","Rynek","Mickiewicza","Sienkiewicza","Piłsudskiego"
    };

    private static readonly string[] Voivodeships =
    {
        "mazowieckie","małopolskie","dolnośląskie","wielkopolskie","pomorskie","zachodniopomorskie",
        "kujawsko-pomorskie","lubelskie","podlaskie","śląskie","podkarpackie","warmińsko-mazurskie","opolskie","świętokrzyskie","łódzkie","lubuskie"
    };

    // wymyślane nazwy spółek
    private static readonly string[] CompanyNames =
    {
        "ALFA","BETA","OMEGA","NOVUM","MAX-BIZ","PROGRES","DELTA","HORYZONT","ORION","VECTRA"
    };

    /// <summary>
    /// A null input is hashed as the empty string.
    /// </summary>
    private static byte[] Sha256(string input)
    {
        using (var sha = SHA256.Create())
            return sha.ComputeHash(Encoding.UTF8.GetBytes(input ?? ""));
    }

    /// <summary>
    /// Each of the five digits is one hash byte (bytes 0–4) modulo 10, laid out as NN-NNN.
    /// </summary>
    private static string GeneratePostalCode(byte[] bytes)
    {
        // format NN-NNN (PL)
        int a = bytes[0] % 10;
        int b = bytes[1] % 10;
        int c = bytes[2] % 10;
        int d = bytes[3] % 10;
        int e = bytes[4] % 10;
        return $"{a}{b}-{c}{d}{e}";
    }

    /// <summary>
    /// The first digit is 1..9, taken from byte 10, so the number never starts with 0. Bytes 11..18
    /// give the other eight digits, for nine digits in total.
    /// </summary>
    private static string GeneratePhone(byte[] bytes)
    {
        // 9 cyfr, pierwsza 1..9
        int first = 1 + (bytes[10] % 9);
        var sb = new StringBuilder();
        sb.Append(first);
        // kolejne 8 cyfr z kolejnych bajtów
        for (int i = 11; i < 19; i++) sb.Append((bytes[i] % 10));
        return sb.ToString();
    }
    #endregion
}
