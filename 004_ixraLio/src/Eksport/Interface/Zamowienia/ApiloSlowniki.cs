using ixraLio.DataNew;
using ixraLio.Eksport.Interface.Produkt;
using Newtonsoft.Json;
using System;
using System.Linq;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// Logika cache słowników Apilo (TTL + licznik wymuszeń).
    /// </summary>
    public static class ApiloSlowniki
    {
        /// <summary>Czas ważności cache słowników w dniach.</summary>
        public const int TTLDni = 3;

        /// <summary>Maksymalna liczba wymuszonych odświeżeń na dobę.</summary>
        public const int MaxWymuszenNaDobe = 3;
        private const string FormatDaty = "yyyy-MM-dd";

        /// <summary>True gdy czas aktualizacji (Updated) nie jest starszy niż TTL - cache można zwrócić bez odpytywania Apilo.</summary>
        public static bool CzyAktualny(DateTime? updated, DateTime teraz)
        {
            if (updated == null)
            {
                return false;
            }
            // Strictly newer than now minus 3 days; a record exactly 3 days old is already stale.
            return ((DateTime)updated) > teraz.AddDays(-TTLDni);
        }

        /// <summary>Format "yyyy-MM-dd|licznik". Inny dzień ⇒ licznik zerowany. Zwraca liczbę dotychczasowych wymuszeń na dziś (0 gdy puste pole / inny dzień / błędny format)</summary>
        public static int OdczytajLicznik(string additionalInformation, DateTime teraz)
        {
            if (string.IsNullOrWhiteSpace(additionalInformation))
            {
                return 0;
            }
            string[] parts = additionalInformation.Split('|');
            if (parts.Length != 2)
            {
                return 0;
            }
            // The date is compared as invariant text, so any count stored for another day reads as
            // 0, which resets the daily limit at midnight local time.
            if (parts[0].Trim() != teraz.ToString(FormatDaty, System.Globalization.CultureInfo.InvariantCulture))
            {
                return 0;
            }
            if (!int.TryParse(parts[1].Trim(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out int licznik))
            {
                return 0;
            }
            // Negative stored counts are treated as 0.
            return licznik < 0 ? 0 : licznik;
        }

        /// <summary>True gdy limit wymuszeń na dziś nie został jeszcze wyczerpany</summary>
        public static bool MoznaWymusic(string additionalInformation, DateTime teraz)
        {
            return OdczytajLicznik(additionalInformation, teraz) < MaxWymuszenNaDobe;
        }

        /// <summary>Zwraca wartość pola AdditionalInformation po dodaniu jednego wymuszenia (inkrementuje o 1 z zerowaniem przy nowym dniu)</summary>
        public static string ZwiekszLicznik(string additionalInformation, DateTime teraz)
        {
            // Output looks like "2024-05-01|2"; the count restarts at 1 on a new day because the
            // read gives 0 for an old date.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}|{1}",
                teraz.ToString(FormatDaty, System.Globalization.CultureInfo.InvariantCulture),
                OdczytajLicznik(additionalInformation, teraz) + 1);
        }

        /// <summary>Odczytuje cache słownika; null gdy brak cache, cache nieaktualny albo błąd połączenia/parsowania. Wyjątki nie propagują</summary>
        public static T Wczytaj<T>(string connStrEmo, int idUstawienia, TypDictionary typ, DateTime teraz) where T : class
        {
            if (string.IsNullOrWhiteSpace(connStrEmo))
            {
                return null;
            }
            try
            {
                using (ModelERP erp = new ModelERP(connStrEmo))
                {
                    CacheShop rekord = Znajdz(erp, idUstawienia, typ);
                    if (rekord == null)
                    {
                        return null;
                    }
                    if (!CzyAktualny(rekord.Updated, teraz))
                    {
                        return null;
                    }
                    if (string.IsNullOrWhiteSpace(rekord.Json))
                    {
                        return null;
                    }
                    // The stored JSON has to match T; a mismatch throws, is caught below and
                    // returns null just like a missing cache.
                    return JsonConvert.DeserializeObject<T>(rekord.Json);
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>Zapisuje JSON słownika w CacheShops (insert albo update istniejącego rekordu dla pary (Settings, Typ)). Wyjątki nie propagują</summary>
        public static void Zapisz<T>(string connStrEmo, int idUstawienia, TypDictionary typ, T dane, DateTime teraz) where T : class
        {
            if (dane == null || string.IsNullOrWhiteSpace(connStrEmo))
            {
                // A null result is never stored, so a failed fetch leaves the last good cache in
                // place.
                return;
            }
            try
            {
                using (ModelERP erp = new ModelERP(connStrEmo))
                {
                    CacheShop rekord = Znajdz(erp, idUstawienia, typ);
                    string json = JsonConvert.SerializeObject(dane);
                    if (rekord == null)
                    {
                        erp.CacheShops.Add(new CacheShop
                        {
                            Settings = idUstawienia,
                            Typ = (int)typ,
                            ShopId = null,
                            Name = typ.ToString(),
                            Json = json,
                            Updated = teraz
                        });
                    }
                    else
                    {
                        rekord.Json = json;
                        // The force counter in AdditionalInformation is left unchanged on update,
                        // so the daily limit survives writing the data again.
                        rekord.Updated = teraz;
                    }
                    erp.SaveChanges();
                }
            }
            catch
            {
            }
        }

        /// <summary>Rejestruje wymuszenie odświeżenia: zwiększa licznik wymuszeń, gdy limit nie został wyczerpany. False gdy limit wyczerpany albo błąd, true gdy brak rekordu lub wymuszenie zarejestrowane</summary>
        public static bool ZarejestrujWymuszenie(string connStrEmo, int idUstawienia, TypDictionary typ, DateTime teraz)
        {
            if (string.IsNullOrWhiteSpace(connStrEmo))
            {
                return false;
            }
            try
            {
                using (ModelERP erp = new ModelERP(connStrEmo))
                {
                    CacheShop rekord = Znajdz(erp, idUstawienia, typ);
                    // With no cache row there is nothing to count against, so the force is allowed
                    // without being recorded.
                    if (rekord == null)
                    {
                        return true;
                    }
                    // Read and write are not atomic; two callers running at once can both pass the
                    // check and go over the limit.
                    if (!MoznaWymusic(rekord.AdditionalInformation, teraz))
                    {
                        return false;
                    }
                    rekord.AdditionalInformation = ZwiekszLicznik(rekord.AdditionalInformation, teraz);
                    erp.SaveChanges();
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        private static CacheShop Znajdz(ModelERP erp, int idUstawienia, TypDictionary typ)
        {
            int typId = (int)typ;
            // Only rows with a null ShopId are matched, the same ones Zapisz creates; rows tied to
            // a shop are ignored.
            return erp.CacheShops.FirstOrDefault(x => x.Settings == idUstawienia && x.Typ == typId && x.ShopId == null);
        }
    }
}
