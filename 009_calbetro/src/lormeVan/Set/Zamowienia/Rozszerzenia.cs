using System.Collections.Generic;
using System.Linq;
using InsERT.Moria.Sfera;
using InsERT.Mox.ObiektyBiznesowe;

namespace lormeVan.Set.Zamowienia
{
    /// <summary>
    /// The faults a nexo business object reports after a failed save (IObiektBiznesowy.Bledy),
    /// one entry for each fault and the fields it concerns.
    /// </summary>
    public static class Rozszerzenia
    {
        public class Blad
        {
            public string Waznosc { get; set; } = string.Empty;

            public string Tresc { get; set; } = string.Empty;

            /// <summary>
            /// The fields of the object the fault concerns, comma-separated.
            /// </summary>
            public string Symbol { get; set; } = string.Empty;
        }

        public class ValidationIssue
        {
            private readonly string komunikat;
            private readonly string lokalizacja;

            public ValidationIssue(string komunikat, string lokalizacja)
            {
                this.komunikat = komunikat ?? string.Empty;
                this.lokalizacja = lokalizacja ?? string.Empty;
            }

            /// <summary>
            /// The ERP's code of the fault; the faults of a save carry none.
            /// </summary>
            public string Symbol { get; set; } = string.Empty;

            public string Komunikat()
            {
                return komunikat;
            }

            public string PodajStringLokalizacja()
            {
                return lokalizacja;
            }
        }

        public static IEnumerable<Blad> PodajBledy(Uchwyt conn, IObiektBiznesowy obiekt)
        {
            if (obiekt == null || obiekt.Bledy == null)
                yield break;
            foreach (var info in obiekt.Bledy)
            {
                if (info == null || info.MemberErrors == null)
                    continue;
                foreach (var grupa in info.MemberErrors)
                {
                    yield return new Blad
                    {
                        Waznosc = "Błąd",
                        Tresc = grupa.Key != null ? grupa.Key.ToString() : string.Empty,
                        Symbol = string.Join(", ", grupa)
                    };
                }
            }
        }

        public static IEnumerable<ValidationIssue> IdentyfikatoryWalidacjiDokumentu(Uchwyt conn, IObiektBiznesowy dokument)
        {
            return PodajBledy(conn, dokument).Select(b => new ValidationIssue(b.Tresc, b.Symbol)).ToList();
        }
    }
}
