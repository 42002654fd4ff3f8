/*
 * Supplies data for order logging: a fixed table of log types with numeric ids and display names,
 * a mapping from an OrderState value to a small integer action id, and a helper that turns JSON
 * text into a JsonScheduled object. The helper methods are static and share no state, so they can
 * be called in any order.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using ixraLio.Parcel.model;

namespace ixraLio.typlogow
{
    /// <summary>
    /// Has no instance members; it only groups the static helpers and the nested TypLogow type.
    /// </summary>
    public class StateHelper
    {

        /// <summary>
        /// Id and name pair for one log type; the properties are plain and settable, so entries
        /// returned by GetStatusType can be edited by the caller.
        /// </summary>
        public class TypLogow
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }

        /// <summary>
        /// Json.NET maps the JSON properties onto JsonScheduled by name; malformed JSON throws a
        /// Json.NET exception rather than returning null, so callers parsing outside text need to
        /// catch it to carry on.
        /// </summary>
        public static JsonScheduled FromString(string json) => JsonConvert.DeserializeObject<JsonScheduled>(json);

        /// <summary>
        /// Builds a new list on every call, so a caller may change it without affecting other
        /// callers. Entries are not in id order, so look entries up by Id, not by position.
        /// </summary>
        public static List<TypLogow> GetStatusType() {
            // Each id from 1 to 62 appears exactly once, so a lookup by Id finds at most one
            // entry; 58 and 62 sit among lower ids, and 31 precedes 30 and 56 precedes 55. A new
            // entry needs an unused id, 63 being the lowest free one.
            return new List<TypLogow>()
            {
               new TypLogow(){ Id  = 1, Name = "Zmiany flag zamówienia"},
               new TypLogow(){ Id  = 2, Name = "Zmiany statusu zamówienia"},
               new TypLogow(){ Id  = 3, Name = "Operacje na fakturach"},
               new TypLogow(){ Id  = 4, Name = "Operacje na płatnościach"},
               new TypLogow(){ Id  = 5, Name = "Listy przewozowe"},
               new TypLogow(){ Id  = 6, Name = "Statusy pobrane ze sklepu (wejściowe)"},
               new TypLogow(){ Id  = 7, Name = "Aktualizacja zamówienia"},
               new TypLogow(){ Id  = 8, Name = "Eksport zamówienia"},
               new TypLogow(){ Id  = 9, Name = "Aktualizacja listów przewozowych dla zamówienia"},
               new TypLogow(){ Id  = 10, Name = "Aktualizacja flagi dla zamówienia"},
               new TypLogow(){ Id  = 11, Name = "Płatności zamówienia"},
               new TypLogow(){ Id  = 12, Name = "Zamówienie spakowane"},
               new TypLogow(){ Id  = 13, Name = "Wystawiono list przewozowy"},
               new TypLogow(){ Id  = 14, Name = "Dodano dokument do Allegro"},
               new TypLogow(){ Id  = 15, Name = "Wysłano list przewozowy do Allegro"},
               new TypLogow(){ Id  = 16, Name = "Dodano zamówienie do  Allegro"},
               new TypLogow(){ Id  = 17, Name = "Usunięto zamówienie (vendor-app.example)"},
               new TypLogow(){ Id  = 18, Name = "Usunięto dokument (vendor-app.example)"},
               new TypLogow(){ Id  = 19, Name = "Usunięto list przewozowy (vendor-app.example)"},
               new TypLogow(){ Id  = 20, Name = "Zmiana statusu listu (vendor-app.example)"},
               new TypLogow(){ Id  = 21, Name = "Wysłano fakturę do sklepu"},
               new TypLogow(){ Id  = 22, Name = "Wysłano paragon do sklepu"},
               new TypLogow(){ Id  = 58, Name = "Cofnięto pakowanie (rozpakowano zamówienie)"},
               new TypLogow(){ Id  = 23, Name = "Zmiana flagi w ERP przy tworzeniu listu"},
               new TypLogow(){ Id  = 24, Name = "Dodanie numeru przesyłki w ERP przy tworzeniu listu"},
               new TypLogow(){ Id  = 25, Name = "Dodanie dokumentu handlowego"},
               new TypLogow(){ Id  = 26, Name = "Dodanie faktury"},
               new TypLogow(){ Id  = 27, Name = "Dodanie paragonu"},
               new TypLogow(){ Id  = 28, Name = "Wydruk paragonu na drukarce fiskalnej"},
               new TypLogow(){ Id  = 29, Name = "Błąd na drukarce fiskalnej"},
               new TypLogow(){ Id  = 31, Name = "Zmiana statusu po wystawieniu faktury"},
               new TypLogow(){ Id  = 30, Name = "Zmiana statusu po wystawieniu paragonu"},
               new TypLogow(){ Id  = 32, Name = "Poprawna weryfikacja VIES"},
               new TypLogow(){ Id  = 33, Name = "Zmiana statusu w sklepie połączonym"},
               new TypLogow(){ Id  = 34, Name = "Flaga pobrana ze sklepu (na wejściu)"},
               new TypLogow(){ Id  = 35, Name = "Dodanie do kolejki BSW"},
               new TypLogow(){ Id  = 36, Name = "Aktualizacja zamówienia w Subiekcie"},
               new TypLogow(){ Id  = 37, Name = "Potwierdzono kolejkę BSW"},
               new TypLogow(){ Id  = 38, Name = "Bez fiskalizacji"},
               new TypLogow(){ Id  = 39, Name = "Błąd przy zmianie statusu (paragon)"},
               new TypLogow(){ Id  = 62, Name = "Błąd przy dodawaniu paragonu"},
               new TypLogow(){ Id  = 40, Name = "Wydruk faktury - PDF"},
               new TypLogow(){ Id  = 41, Name = "Wydruk WZ - PDF"},
               new TypLogow(){ Id  = 42, Name = "Wysłano wiadomość e-mail z dokumentem"},
               new TypLogow(){ Id  = 43, Name = "Zdarzenie: zmiana statusu"},
               new TypLogow(){ Id  = 44, Name = "Zdarzenie "},
               new TypLogow(){ Id  = 45, Name = "Zmiana statusu Allegro po wysłaniu dokumentu"},
               new TypLogow(){ Id  = 46, Name = "Dodano aukcje do programu przy imporcie zamówień"},
               new TypLogow(){ Id  = 47, Name = "Zmiana statusu Allegro po dodaniu zamówienia"},
               new TypLogow(){ Id  = 48, Name = "Wysłano PDF do sklepu"},
               new TypLogow(){ Id  = 49, Name = "Błąd wysyłki PDF do sklepu"},
               new TypLogow(){ Id  = 50, Name = "Wystąpił błąd podczas wysyłania listu do spedytora"},
               new TypLogow(){ Id  = 51, Name = "Zmiana punktu odbioru"},
               new TypLogow(){ Id  = 52, Name = "Zmiana numeru telefonu"},
               new TypLogow(){ Id  = 53, Name = "Zmiana adresu dostawy"},
               new TypLogow(){ Id  = 54, Name = "Przywrócenie zamówienia"},
               new TypLogow(){ Id  = 56, Name = "Dodano dokument PW"},
               new TypLogow(){ Id  = 55, Name = "Dodano dokument RW"},
               new TypLogow(){ Id  = 57, Name = "Dodano fakturę do KSeF"},
               new TypLogow(){ Id  = 59, Name = "Dodanie zamówienia"},
               new TypLogow(){ Id  = 60, Name = "Towar jest w magazynie"},
               new TypLogow(){ Id  = 61, Name = "Brak towaru w magazynie."},
            };
        }
        /// <summary>
        /// Maps an order state to an action id with a switch: InsertDocument gives 2,
        /// OrderErpUpdate gives 3, and OrderPackedError, OrderPacked and every other state give 1.
        /// Example: GetActionId(OrderState.OrderErpUpdate) returns 3.
        /// </summary>
        public static int GetActionId(OrderState state) {
            switch (state)
            {
                case OrderState.InsertDocument:
                    return 2;
                case OrderState.OrderErpUpdate:
                    return 3;
                // Packing error and packing success return the same id, so the id alone does not
                // tell these two states apart.
                case OrderState.OrderPackedError:
                    return 1;
                case OrderState.OrderPacked:
                    return 1;
                // Any state without its own case, including an integer cast to OrderState outside
                // the declared values, falls here and gets 1, so the method never throws.
                default:
                    return 1;
            }
        }
    }
}
