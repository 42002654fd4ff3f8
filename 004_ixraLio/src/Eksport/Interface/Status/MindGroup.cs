/*
 * Implements IStatus for MindGroup over REST. GETstatus reads the shop's order statuses, and the
 * three send methods return true without contacting the shop. GetChanges throws
 * NotImplementedException, and the other getters return placeholders or empty lists.
 */
namespace ixraLio.Eksport.Interface.Status
{
    using bralaVik.Helpers.New;
    using ixraLio.Eksport;
    using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.MindGroupREST.Statuses;
    using System;
    using System.Collections.Generic;
    using System.Web;

    class MindGroup : IStatus
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }
        public MindGroup()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
            evLog = new List<EventLogHelper>();
        }

        public List<ShopStatus> GETChannels()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = "0", Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETPrices()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETDeliveries()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETTags()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETPayments()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETczasRealizacji()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, Name = "Brak ustawień", SKU = "BRAK" } };
        }

        public List<ShopStatus> GETDostepnoscProduktow()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, Name = "Brak ustawień", SKU = "BRAK" } };
        }

        public List<ShopStatus> GETstatus()
        {
            // These calls go to MindGroupREST statically rather than to an instance, and they must
            // run before the collection request below.
            ixraLio.Eksport.Shops.MindGroupREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            ixraLio.Eksport.Shops.MindGroupREST.ForceAuthorizationIfNecessary(Wejscie.Url);

            // Reads the order-status/ collection as Item entries. Each one then becomes a
            // ShopStatus carrying the shop's id and name.
            List<Item> res = ixraLio.Eksport.Shops.MindGroupREST.DoCollectionRequest<Collection, Item>("order-status/", SendHelperREST.TypeREST.GET, null);
            List<ShopStatus> ss = new List<ShopStatus>();
            // The Id 0 placeholder is added first so it heads the list. SKU stays empty for every
            // entry, so matching is by Id only.
            ss.Add(new ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" });

            foreach (var item in res)
            {
                ss.Add(new ShopStatus() { Id = item.id, Name = item.name, SKU = string.Empty });
            }

            return ss;
        }

        /// <summary>
        /// Each send method reports success at once and sends nothing. ErrMsg is left as it was.
        /// </summary>
        public bool Wyslij()
        {
            return true;
        }

        public bool WyslijFlaga()
        {
            return true;
        }

        public bool WyslijKoniec()
        {
            return true;
        }

        /// <summary>
        /// Callers get a NotImplementedException here.
        /// </summary>
        public List<Order> GetChanges()
        {
            throw new NotImplementedException();
        }

        public List<ShopStatus> GETFields()
        {
            return new List<ShopStatus>();
        }

        public List<ShopStatus> GETSets()
        {
            return new List<ShopStatus>();
        }
    }
}
