/*
 * Implements IStatus where the carrier list is the only data fetched from the service; the other
 * lookups are fixed or empty lists. GETDeliveries needs Wejscie filled with login, sandbox flag,
 * connection string and settings id before the call, because it builds the Shops.Empik helper from
 * them. Errors come back through ErrMsg rather than as exceptions, so callers check it after the
 * call. The status list is a static table, EmpikStatus, which GETstatus returns without any input.
 */
using static ixraLio.Eksport.SendHelperREST;
using bralaVik.Helpers.New;
using System;
using System.Collections.Generic;
using System.Linq;
using ixraLio.Eksport.Shops.Response.Empik.GetCarriers;

namespace ixraLio.Eksport.Interface.Status
{
    class Empik : IStatus
	{
		/// <summary>
		/// Read only by GETDeliveries, which passes its four connection values to the REST helper.
		/// </summary>
		public input Wejscie { get; set; }
		public output Wyjscie { get; set; }

        /// <summary>
        /// Set by GETDeliveries on a key error or an exception, and by the unsupported send steps.
        /// </summary>
        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        public Empik()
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
            // Being first, the placeholder is always in the result, even when the request fails.
            result.Add(new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" });
            try
            {
                Shops.Empik apihelp = new Shops.Empik(Wejscie.Login, Wejscie.Sandbox, Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                GetCarriers dostawy = apihelp.DoRequest<GetCarriers>("shipping/carriers", TypeREST.GET, null);
                // A 200 with a non-null carriers list is required; on a 401 the key error is
                // recorded, and any other outcome returns the placeholder alone.
                if (apihelp.LastStatusCode == 200 && dostawy != null && dostawy.carriers != null)
                {
                    // Ids are sequential from 1 in response order, so Id 0 stays reserved for
                    // the default entry.
                    int i = 1;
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
                // Catching here means a network or parsing failure never escapes; the message goes
                // to ErrMsg and the list is still returned.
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
		/// Seven fixed entries: Id 0 is the placeholder with an empty SKU, and Ids 1 to 6 map to
		/// the service's status codes, which are kept in SKU.
		/// </summary>
		public static List<ShopStatus> EmpikStatus()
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
			// Returns a freshly built list on each call.
			return EmpikStatus();

		}

        public List<ShopStatus> GETTags()
        {
            return new List<ShopStatus>();
        }

        public bool Wyslij()
		{
			// Reports success without changing ErrMsg, so ErrMsg keeps whatever the previous call
			// left in it.
			return true;
		}

		public bool WyslijFlaga()
		{
            // Fails with a fixed message instead of doing any work.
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
