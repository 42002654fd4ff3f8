/*
 * Implements IStatus with two live lookups: carriers and order states are fetched over REST
 * through Shops.Ceneo with a JSON content type, and the remaining lookups return fixed or empty
 * lists. Both requests use Wejscie.Login and Wejscie.ConnStrEmo, so Wejscie must be filled first.
 * The state lookup sits in the static CeneoStatus, which takes the key and connection string as
 * arguments, and GETstatus only forwards Wejscie's values to it. Neither lookup catches exceptions
 * or sets ErrMsg, so request failures reach the caller, and a bad response shows up only as a
 * short or empty list.
 */
using static ixraLio.Eksport.SendHelperREST;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops.Definitions.Ceneo.OutPut.GetStautuses;
using ixraLio.Eksport.Shops.Definitions.Ceneo.OutPut.Parcel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.Status
{
    class Ceneo : IStatus
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        public Ceneo()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = String.Empty;
            evLog = new List<EventLogHelper>();
        }

        public List<ShopStatus> GETChannels()
        {
            return new List<ShopStatus>() { new ShopStatus { Id = 0, SKU = "0", Name = "Brak obsługi" } };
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
            List<ShopStatus> result = new List<ShopStatus>();
            // The Id 0 placeholder is added first, so a failed or empty response leaves the caller
            // with just this entry.
            result.Add(new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" });
            var apihelp = new Shops.Ceneo(Wejscie.Login, Wejscie.ConnStrEmo);
            var CarriersList = apihelp.DoRequest<ParcelCarriers>("BasketService.svc/ParcelCarriers", TypeREST.GET, null, "application/json");
            // The null checks run before Count() and short-circuit; a null body, a missing or
            // empty d, or a non-200 status each skip the mapping.
            if (CarriersList != null && CarriersList.d != null && CarriersList.d.Count() > 0 && apihelp.LastStatusCode == 200)
            {
                // Ids come from the service and are not renumbered, and SKU is the same Id as
                // text; for example, a carrier with Id 7 becomes Id 7 with SKU "7".
                foreach (var item in CarriersList.d)
                    result.Add(new ShopStatus
                    {
                        Id = item.Id,
                        SKU = item.Id.ToString(),
                        Name = item.Name
                    });
                // When carriers were found, a second placeholder with SKU "0" is appended at the
                // end, so the list then holds two entries with Id 0.
                result.Add(new ShopStatus { Id = 0, SKU = "0", Name = "Brak obsługi" });
            }
            return result;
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

        /// <summary>
        /// Fetches the service's order states with the given key and connection string; if any
        /// check fails it returns an empty list without the placeholder, unlike GETDeliveries.
        /// </summary>
        public static List<ShopStatus> CeneoStatus(string apiKey, string connStr)
        {
            List<ShopStatus> result = new List<ShopStatus>();
            var apihelp = new Shops.Ceneo(apiKey, connStr);
            var StatusList = apihelp.DoRequest<GetStautuses>("BasketService.svc/OrderStates", TypeREST.GET, null, "application/json");
            if (StatusList != null && StatusList.d != null && StatusList.d.results.Count() > 0 && apihelp.LastStatusCode == 200)
            {
                // Each state maps Id to Id, Value to SKU and Description to Name, in response
                // order.
                foreach (var item in StatusList.d.results)
                    result.Add(new ShopStatus
                    {
                        Id = item.Id,
                        SKU = item.Value,
                        Name = item.Description
                    });
                // The placeholder comes after the service's states and is added only when at least
                // one state came back.
                result.Add(new ShopStatus
                {
                    Id = 0,
                    SKU = string.Empty,
                    Name = "Brak obsługi"
                });
            }
            else
                return new List<ShopStatus>();
            return result;
        }
        public List<ShopStatus> GETstatus()
        {
            // Wejscie.Login is passed as the API key.
            return CeneoStatus(Wejscie.Login, Wejscie.ConnStrEmo);
        }

        public List<ShopStatus> GETTags()
        {
            return new List<ShopStatus>();
        }

        public bool Wyslij()
        {
            // No request is made; success is reported with ErrMsg set to "OK".
            ErrMsg = "OK";
            return true;
        }

        public bool WyslijFlaga()
        {
            // Returns false with a fixed message, so callers do not treat it as a success.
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
