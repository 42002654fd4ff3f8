/*
 * Holds SkyShop's fixed status table: ten entries, ids 1 to 10, each pairing a Polish display name
 * with the shop's own code. Get builds a new list on every call, and GetTranslated looks an id up
 * in it and returns that code.
 */
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.Status.SkyShopNS.StatusDefinition
{
    class Statusy
    {
        public int Id { get; set; }
        public string Nazwa { get; set; }
        public string Orig { get; set; }
        /// <summary>
        /// Each call gets its own list, so callers may change the returned list without affecting
        /// other callers.
        /// </summary>
        public static List<Statusy> Get()
        {
            List<Statusy> s = new List<Statusy>() 
            {
                new Statusy() { Id = 1,  Nazwa = "Nowe",                     Orig = "new" },
                new Statusy() { Id = 2,  Nazwa = "Anulowane",                Orig = "canceled"},
                new Statusy() { Id = 3,  Nazwa = "Oczekuje na realizację",   Orig = "waiting_for_shipment"},
                new Statusy() { Id = 4,  Nazwa = "Spakowane",                Orig = "waiting_for_send" },
                new Statusy() { Id = 5,  Nazwa = "Wysłane",                  Orig = "send" },
                new Statusy() { Id = 6,  Nazwa = "Gotowe do odbioru",        Orig = "ready" },
                new Statusy() { Id = 7,  Nazwa = "Anulowane przez obsługę",  Orig = "canceled_by_admin" }, 
                new Statusy() { Id = 8,  Nazwa = "Nieodebrane",              Orig = "not_received" },
                new Statusy() { Id = 9,  Nazwa = "Zwrócone",                 Orig = "returned" },
                new Statusy() { Id = 10, Nazwa = "Zakończone",               Orig = "finished" },
            };

            return s;
        }

        public static string GetTranslated(int statusId)
        {
            // Ids are unique, so SingleOrDefault finds at most one match: GetTranslated(5) gives
            // "send", while 0 or 11 match nothing and give null.
            var s = Statusy.Get().Where(x => x.Id == statusId).SingleOrDefault();
            if (s == null)
            {
                return null;
            }
            return s.Orig;
        }
        public List<ShopStatus> GETFields()
        {
            // Returns a new empty list on each call.
            return new List<ShopStatus>() { };
        }
    }
}
