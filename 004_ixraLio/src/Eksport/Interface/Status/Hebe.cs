/*
 * Stub IStatus implementation. Every lookup returns a fixed list without contacting any service,
 * and the send methods report failure. GETChannels and GETstatus return a single Id 0 placeholder,
 * while the other lookups return empty lists.
 */
using bralaVik.Helpers.New;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Status
{
    class Hebe : IStatus
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// ErrMsg starts empty, so a caller sees text there only after a send call.
        /// </summary>
        public Hebe()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
            evLog = new List<EventLogHelper>();
        }

        public List<ShopStatus> GETChannels()
        {
            return new List<ShopStatus>() {  new ShopStatus { Id = 0, SKU = "0", Name = "Brak obsługi" } };
        }

        public List<Order> GetChanges()
        {
            return new List<Order>();
        }

        public List<ShopStatus> GETczasRealizacji()
        {
            return new List<ShopStatus>();
        }

        public List<ShopStatus> GETDeliveries()
        {
            return new List<ShopStatus>();
        }

        public List<ShopStatus> GETDostepnoscProduktow()
        {
            return new List<ShopStatus>();
        }

        public List<ShopStatus> GETFields()
        {
            return new List<ShopStatus>();
        }

        public List<ShopStatus> GETSets()
        {
            return new List<ShopStatus>();
        }

        public List<ShopStatus> GETPayments()
        {
            return new List<ShopStatus>();
        }

        public List<ShopStatus> GETPrices()
        {
            return new List<ShopStatus>();
        }

        public List<ShopStatus> GETstatus()
        {
            return new List<ShopStatus>() { new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETTags()
        {
            return new List<ShopStatus>();
        }

        /// <summary>
        /// Sets a fixed ErrMsg and returns false without sending. WyslijFlaga and WyslijKoniec do
        /// the same instead of delegating here, and none of them adds to evLog.
        /// </summary>
        public bool Wyslij()
        {
            ErrMsg = "Nie zaimplementowano";
            return false;
        }

        public bool WyslijFlaga()
        {
            ErrMsg = "Nie zaimplementowano";
            return false;
        }

        public bool WyslijKoniec()
        {
            ErrMsg = "Nie zaimplementowano";
            return false;
        }
    }
}
