using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Deterministyczny generator NIP (10 cyfr, suma kontrolna).
/// Ten sam seed+input => ten sam NIP; inny seed => zwykle inny NIP.
/// </summary>
public static class NipGenerator
{
    private static readonly int[] Weights = { 6, 5, 7, 2, 3, 4, 5, 6, 7 };

    /// <summary>
    /// Null arguments are treated as empty strings, so the method never throws on null input.
    /// </summary>
    public static string FromKey(string seed, string key)
    {
        if (seed == null) seed = "";
        if (key == null) key = "";

        // Bierzemy 32 bajty hasha z seed|key, używamy ich cyfrowo
        var bytes = Sha256(seed + "|" + key);

        // Generujemy 10-cyfrowy "pseudo-NIP"; ostatnia cyfra to cyfra kontrolna.
        // Jeśli ctrl==10, próbujemy ponownie z innym przesunięciem.
        for (int attempt = 0; attempt < 100; attempt++) // safety loop
        {
            var nine = new int[9];
            // wybieramy 9 "cyfr" z hasza z przesunięciami (żeby różne attemptsy dawały różne NIP)
            for (int i = 0; i < 9; i++)
            {
                // Dodatkowe przesunięcie, by zróżnicować próby
                nine[i] = (bytes[(i + attempt) % bytes.Length] + attempt) % 10;
            }

            int sum = 0;
            for (int i = 0; i < 9; i++) sum += nine[i] * Weights[i];
            // The check digit is the weighted sum modulo 11. A result of 10 cannot be a single
            // digit, so that prefix is rejected and the loop tries again.
            int ctrl = sum % 11;

            if (ctrl != 10)
            {
                // OK – składamy 10-cyfrowy NIP
                int[] ten = new int[10];
                Array.Copy(nine, ten, 9);
                ten[9] = ctrl;

                var sb = new StringBuilder(10);
                for (int i = 0; i < 10; i++) sb.Append(ten[i]);
                return sb.ToString();
            }
        }

        // Awaryjnie (mało prawdopodobne): dajemy testowy NIP
        return "1234563218";
    }

    private static byte[] Sha256(string input)
    {
        using (var sha = SHA256.Create())
            return sha.ComputeHash(Encoding.UTF8.GetBytes(input));
    }
}
