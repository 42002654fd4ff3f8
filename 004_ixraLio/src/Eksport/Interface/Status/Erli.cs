/*
 * Implements IStatus without any service calls: order statuses come from the fixed ErliStatus
 * table, GETChannels returns only the placeholder, and every other lookup returns an empty list.
 * Wejscie and Wyjscie are created but never read here.
 */
using bralaVik.Helpers.New;
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Status
{
    class Erli : IStatus
	{
		public input Wejscie { get; set; }
		public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        public Erli()
		{
			Wejscie = new input();
			Wyjscie = new output();
			ErrMsg = String.Empty;
			evLog = new List<EventLogHelper>();
		}

		public List<ShopStatus> GETChannels()
		{
			// A single Id 0 placeholder, with SKU "0".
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
            // No carrier lookup: an empty list, without the placeholder that the other lists
            // contain.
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

        /// <summary>
        /// Id 0 is the placeholder; Ids 1 to 4 use the same lower-case code for SKU and Name, so
        /// each name shows exactly the code.
        /// </summary>
        public static List<ShopStatus> ErliStatus()
        {
            return new List<ShopStatus> {
                new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" },
                new ShopStatus { Id = 1, SKU = "pending", Name = "pending" },
                new ShopStatus { Id = 2, SKU = "purchased", Name = "purchased" },
                new ShopStatus { Id = 3, SKU = "cancelled", Name = "cancelled" },
                new ShopStatus { Id = 4, SKU = "returned", Name = "returned" }
            };
        }

		public List<ShopStatus> GETstatus()
		{
			// Builds a new list on every call, so the caller can change it safely.
			return ErliStatus();

		}

        public List<ShopStatus> GETTags()
        {
            return new List<ShopStatus>();
        }

        public bool Wyslij()
		{
			// Reports success without changing ErrMsg.
			return true;
		}

		public bool WyslijFlaga()
		{
            // Sets a fixed message and returns false.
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
