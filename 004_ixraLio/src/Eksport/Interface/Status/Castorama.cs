/*
 * Implements IStatus for one marketplace, where only the carrier lookup talks to the service; the
 * other lookups return fixed or empty lists. GETDeliveries builds a Shops.Castorama helper from
 * the values in Wejscie, so the caller must fill Wejscie before calling it. Failures are not
 * thrown to the caller but reported through ErrMsg, which the caller reads after each call. Order
 * statuses come from the static CastoStatus table, so they need no input and no request. The send
 * methods only set ErrMsg and return a success flag.
 */
using static ixraLio.Eksport.SendHelperREST;
using bralaVik.Helpers.New;
using System;
using System.Collections.Generic;
using System.Linq;
using ixraLio.Eksport.Shops.Response.Empik.GetCarriers;

namespace ixraLio.Eksport.Interface.Status
{
    class Castorama : IStatus
    {
        /// <summary>
        /// Holds the login, sandbox flag, connection string and settings id that GETDeliveries
        /// passes to the REST helper; the constructor creates an empty instance.
        /// </summary>
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }

        /// <summary>
        /// Result text of the last call; it starts empty and each call that sets it replaces the
        /// previous text.
        /// </summary>
        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        public Castorama()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = String.Empty;
            evLog = new List<EventLogHelper>();
        }

        public List<ShopStatus> GETChannels()
        {
            // The single placeholder here has SKU "0", while the other lists give the same Id 0
            // placeholder an empty SKU.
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
            // The placeholder goes in first, so the result is never empty: after a failed request,
            // a non-200 status or an exception the caller still gets this entry.
            result.Add(new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" });
            try
            {
                Shops.Castorama apihelp = new Shops.Castorama(Wejscie.Login, Wejscie.Sandbox, Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                GetCarriers dostawy = apihelp.DoRequest<GetCarriers>("shipping/carriers", TypeREST.GET, null);
                // Only a 200 with a carriers list is used; a 401 sets a key error, and any other
                // status leaves ErrMsg unchanged and returns just the placeholder.
                if (apihelp.LastStatusCode == 200 && dostawy != null && dostawy.carriers != null)
                {
                    // Carrier ids are assigned in response order starting at 1, so Id 0 stays
                    // reserved for the "Brak obsługi" entry.
                    int i = 1;
                    // Example: carriers "A" and "B" become Id 1 and Id 2, with SKU taken from code
                    // and Name from label.
                    result.AddRange(dostawy.carriers.Select(x => new ShopStatus
                    {
                        Id = i++,
                        SKU = x.code,
                        Name = x.label
                    }));
                }
                else if (apihelp.LastStatusCode == 401)
                {
                    ErrMsg = "Podano błędny klucz api.";
                }
            }
            catch (Exception ex)
            {
                // Any exception from creating the helper or making the request ends here, so the
                // method does not throw; the list keeps whatever was added before the failure.
                ErrMsg = "Błąd przy pobieraniu dostaw: " + ex.Message;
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
        /// Fixed mapping of Ids 0 to 6 to the service's status codes in SKU, where Id 0 with an
        /// empty SKU is the placeholder; it is static so it can be read without an instance.
        /// </summary>
        public static List<ShopStatus> CastoStatus()
        {
            return new List<ShopStatus> { 
                new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" },
                new ShopStatus { Id = 1, SKU = "WAITING_ACCEPTANCE", Name = "Przyjęcie w toku" },
                new ShopStatus { Id = 2, SKU = "WAITING_DEBIT_PAYMENT", Name = "Obciążenie w trakcie realizacji" },
                new ShopStatus { Id = 3, SKU = "SHIPPING", Name = "Wysyłka w trakcie realizacji" },
                new ShopStatus { Id = 4, SKU = "SHIPPED", Name = "Wysłano" },
                new ShopStatus { Id = 5, SKU = "RECEIVED", Name = "Otrzymano" },
                new ShopStatus { Id = 6, SKU = "CLOSED", Name = "Zamknięte" }
            };
        }

        public List<ShopStatus> GETstatus()
        {
            // CastoStatus builds a new list on every call, so the caller may change the result
            // without affecting later calls.
            return CastoStatus();
        }

        public List<ShopStatus> GETTags()
        {
            return new List<ShopStatus>();
        }

        public bool Wyslij()
        {
            // Nothing is sent here; the method only reports success and sets ErrMsg to "OK".
            ErrMsg = "OK";
            return true;
        }

        public bool WyslijFlaga()
        {
            // Unsupported steps set ErrMsg and return false, so the caller can tell them apart
            // from a real success.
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
