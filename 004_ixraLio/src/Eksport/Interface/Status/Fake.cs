/*
 * Implements IStatus with no real behaviour and no service calls: GETChannels returns the single
 * placeholder, every other lookup returns a new empty list, and every send method fails with the
 * same message in ErrMsg. Wejscie, Wyjscie and evLog are created in the constructor but never
 * read.
 */
using bralaVik.Helpers.New;
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Status
{
    class Fake : IStatus
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        public Fake()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = String.Empty;
            evLog = new List<EventLogHelper>();
        }

        public List<ShopStatus> GETChannels()
        {
            // The only lookup here that returns an entry: the Id 0 placeholder with SKU "0".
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
            // No statuses at all, so there is not even a placeholder to pick.
            return new List<ShopStatus>();

        }

        public List<ShopStatus> GETTags()
        {
            return new List<ShopStatus>();
        }

        public bool Wyslij()
        {
            // Unlike the other implementations, even the main send step fails here, setting ErrMsg
            // and returning false.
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
