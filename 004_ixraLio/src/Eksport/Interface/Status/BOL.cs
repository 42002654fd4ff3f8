/*
 * Serves the IStatus queries for BOL from fixed in-memory data and makes no network calls. Each
 * list method builds a new List<ShopStatus> on every call, so a caller can change what it gets
 * back without affecting later calls. Channels return only the Id 0 placeholder. Deliveries return
 * a hard-coded carrier table, and statuses come from the static BOLStatus table. The remaining
 * lists are empty. The send methods only set ErrMsg and return a flag, so Wejscie and Wyjscie are
 * created here but never read or written.
 */
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Status
{
    /// <summary>
    /// ErrMsg is the only outcome channel besides return values. It is overwritten by GETDeliveries
    /// on an exception and by each send method, and nothing here resets it between calls.
    /// </summary>
    class BOL : IStatus
    {
    
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }
        /// <summary>
        /// All four properties start non-null, so members of Wejscie can be assigned right after
        /// construction without a null check.
        /// </summary>
        public BOL()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.ErrMsg = string.Empty;
            this.evLog = new List<bralaVik.Helpers.New.EventLogHelper>();
        }

        /// <summary>
        /// Returns one entry: Id 0 with SKU "0", meaning channels are not handled. The delivery and
        /// status placeholders in this class use an empty SKU instead.
        /// </summary>
        public List<ShopStatus> GETChannels()
        {
            List<ShopStatus> lista = new List<ShopStatus>();
            lista.Add(new ShopStatus()
            {
                Id = 0,
                SKU = "0",
                Name = "Brak obsługi"
            });
            return lista;
        }

        /// <summary>
        /// No order changes are reported for this shop, so callers get an empty order list.
        /// </summary>
        public List<Order> GetChanges()
        {
            List<Order> orderList = new List<Order>();
            return orderList;
        }

        /// <summary>
        /// Returns an empty list with no Id 0 placeholder, unlike GETChannels and GETDeliveries.
        /// GETDostepnoscProduktow, GETFields, GETSets, GETPayments, GETPrices and GETTags behave
        /// the same way.
        /// </summary>
        public List<ShopStatus> GETczasRealizacji()
        {
            return new List<ShopStatus>();
        }

        /// <summary>
        /// Puts the Id 0 placeholder first, then a fixed carrier list in which SKU is the carrier
        /// code and Name is the display text. The Ids have gaps (3 then 6, 14 then 16, 24 then 29),
        /// so an Id is a stable key, not a position in the list.
        /// </summary>
        public List<ShopStatus> GETDeliveries()
        {
            List<ShopStatus> lista = new List<ShopStatus>();
            lista.Add(new ShopStatus()
            {
                Id = 0,
                SKU = string.Empty,
                Name = "Brak obsługi"
            });
            // The placeholder is added before this block. If an exception occurs, the result still
            // contains the placeholder plus any carriers already added, and ErrMsg holds the
            // prefixed exception message.
            try
            {
                lista.Add(new ShopStatus() { Id = 1, SKU = "BRIEFPOST", Name = "Briefpost" });
                lista.Add(new ShopStatus() { Id = 2, SKU = "UPS", Name = "UPS" });
                lista.Add(new ShopStatus() { Id = 3, SKU = "TNT", Name = "PostNL" });
                lista.Add(new ShopStatus() { Id = 6, SKU = "TNT-EXTRA", Name = "PostNL extra@home" });
                lista.Add(new ShopStatus() { Id = 8, SKU = "TNT_BRIEF", Name = "PostNL Briefpost Netherlands" });
                lista.Add(new ShopStatus() { Id = 10, SKU = "TNT-EXPRESS", Name = "TNT Express" });
                lista.Add(new ShopStatus() { Id = 11, SKU = "DYL", Name = "Dynalogic" });
                lista.Add(new ShopStatus() { Id = 12, SKU = "DPD-NL", Name = "DPD Nederland" });
                lista.Add(new ShopStatus() { Id = 13, SKU = "DPD-BE", Name = "DPD België" });
                lista.Add(new ShopStatus() { Id = 14, SKU = "BPOST_BE", Name = "Bpost België Dutch Netherlands and Belgium" });
                lista.Add(new ShopStatus() { Id = 16, SKU = "BPOST_BRIEF", Name = "Bpost Briefpost" });
                lista.Add(new ShopStatus() { Id = 17, SKU = "DHLFORYOU", Name = "DHLFORYOU" });
                lista.Add(new ShopStatus() { Id = 18, SKU = "GLS", Name = "GLS" });
                lista.Add(new ShopStatus() { Id = 20, SKU = "FEDEX_NL", Name = "FedEx Nederland" });
                lista.Add(new ShopStatus() { Id = 21, SKU = "FEDEX_BE", Name = "FedEx Belgie" });
                lista.Add(new ShopStatus() { Id = 22, SKU = "OTHER", Name = "Anders" });
                lista.Add(new ShopStatus() { Id = 23, SKU = "DHL", Name = "DHL" });
                lista.Add(new ShopStatus() { Id = 24, SKU = "DHL_DE", Name = "DHL Germany" });
                lista.Add(new ShopStatus() { Id = 29, SKU = "DHL-GLOBAL-MAIL", Name = "DHL Global mail" });
                lista.Add(new ShopStatus() { Id = 31, SKU = "DHL-SD", Name = "DHL Same Day" });
                lista.Add(new ShopStatus() { Id = 32, SKU = "TSN", Name = "Transportservice Nederlands" });
                lista.Add(new ShopStatus() { Id = 33, SKU = "TRANSMISSION", Name = "TransMission" });
                lista.Add(new ShopStatus() { Id = 34, SKU = "PARCEL-NL", Name = "Parcel.nl" });
                lista.Add(new ShopStatus() { Id = 35, SKU = "PACKS", Name = "Packs" });
                lista.Add(new ShopStatus() { Id = 36, SKU = "COURIER", Name = "Bezorgafspraak" });
                lista.Add(new ShopStatus() { Id = 37, SKU = "PES", Name = "Parts Express" });
                lista.Add(new ShopStatus() { Id = 38, SKU = "BUDBEE", Name = "Amperé and BUDBEE" });
                lista.Add(new ShopStatus() { Id = 39, SKU = "TRUNKRS", Name = "Trunkrs" });
                lista.Add(new ShopStatus() { Id = 40, SKU = "CYCLOON", Name = "Cycloon" });
            }
            catch (Exception ex)
            {
                ErrMsg = "Błąd przy pobieraniu dostaw: " + ex.Message;

            }
            return lista;
        }

        public List<ShopStatus> GETDostepnoscProduktow()
        {
            return new List<ShopStatus>();
        }

        public List<ShopStatus> GETFields()
        {
            List<ShopStatus> lista = new List<ShopStatus>()
            {   
            };
            return lista;
        }

        public List<ShopStatus> GETSets()
        {
            List<ShopStatus> lista = new List<ShopStatus>()
            {
            };
            return lista;
        }

        public List<ShopStatus> GETPayments()
        {
            List<ShopStatus> lista = new List<ShopStatus>();
            return lista;
        }

        public List<ShopStatus> GETPrices()
        {
            return new List<ShopStatus>();
        }

        /// <summary>
        /// Being static, this can be called without creating a BOL, and GETstatus delegates to it.
        /// Ids run 0–4 with no gaps. Id 0 with an empty SKU is the placeholder, and each other
        /// entry pairs a status code in SKU with a label in Name.
        /// </summary>
        public static List<ShopStatus> BOLStatus()
        {
            List<ShopStatus> lista = new List<ShopStatus>()
            {
                new ShopStatus()
                {
                    Id = 0,
                    SKU = string.Empty,
                    Name = "Brak obsługi"
                },
                 new ShopStatus()
                {
                    Id = 1,
                    SKU = "ALL",
                    Name = "Wszystkie"
                },
                  new ShopStatus()
                {
                    Id = 2,
                    SKU = "OPEN",
                    Name = "Otwarte"
                },
                  new ShopStatus()
                {
                    Id = 3,
                    SKU = "SHIPPED",
                    Name = "Wysłane"
                },
                  new ShopStatus()
                {
                    Id = 4,
                    SKU = "CANCELLED",
                    Name = "Anulowane"
                },
                  
            };
            return lista;
        }

        /// <summary>
        /// Returns whatever BOLStatus builds. That is a new list each time, so editing one result
        /// does not change the next.
        /// </summary>
        public List<ShopStatus> GETstatus()
        {
            return BOLStatus();
        }

        public List<ShopStatus> GETTags()
        {
            List<ShopStatus> lista = new List<ShopStatus>();
            return lista;
        }

        /// <summary>
        /// Sends nothing. It reports success by setting ErrMsg to "OK" and returning true.
        /// </summary>
        public bool Wyslij()
        {
            ErrMsg = "OK";
            return true;
        }

        /// <summary>
        /// Unlike Wyslij, this reports failure: it returns false with ErrMsg "Nie
        /// zaimplementowano". WyslijKoniec below behaves the same way.
        /// </summary>
        public bool WyslijFlaga()
        {
            this.ErrMsg = "Nie zaimplementowano";
            return false;
        }

        public bool WyslijKoniec()
        {
            this.ErrMsg = "Nie zaimplementowano";
            return false;
        }

    }
}
