using System.Collections.Generic;

namespace bralaVik.Helpers
{
    /// <summary>
    /// The program's texts by key: "w_" window titles, "b_" messages, "e_" progress lines. A key
    /// with no text reads as itself.
    /// </summary>
    public static class Tlumaczenia
    {
        private static readonly Dictionary<string, string> Teksty = new Dictionary<string, string>
        {
            { "w_uwaga", "Uwaga" },
            { "b_program_zajety", "Program jest zajęty, poczekaj na zakończenie bieżącej operacji." },
            { "e_czekaj", "Proszę czekać..." },
            { "e_czekaj_zaznacz", "Proszę czekać, trwa zaznaczanie..." },
            { "e_zaznaczenie", "zaznaczanie" },
            { "e_odznaczenie", "odznaczanie" },
            // {0} zaznaczanie/odznaczanie, {1} rows done, {2} rows in all
            { "e_trwa_zaznaczanie", "Trwa {0}: {1} z {2}" },
            // {0} products done, {1} products in all
            { "e_zaczynanie_zaznaczania", "Zaznaczanie produktów: {0} z {1}" },
        };

        public static string Tlumacz(this string key)
        {
            string tlumaczenie;
            if (key != null && Teksty.TryGetValue(key, out tlumaczenie)) return tlumaczenie;
            return key;
        }
    }
}
