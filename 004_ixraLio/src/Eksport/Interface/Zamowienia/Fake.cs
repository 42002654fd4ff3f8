/*
 * Implements IZamowienia for a shop that exchanges no documents. Capability queries return false,
 * the invoice and receipt getters return empty lists, and GetSeries returns one placeholder
 * series. Export, Pobierz, Remove, SetInvoice, SetPZ, SetReceipt and GetReturns each add an ERROR
 * entry to evLog, tagged with Wejscie.IdUstawienia, and report failure or return nothing. Check is
 * the only method that inspects data: it delegates to CheckOrderImplementation over this
 * instance's CurrentOrders and ErpOrders, so it sees whatever orders the caller has placed there.
 */
using System;
using System.Collections.Generic;
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.Data;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Shops;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    internal class Fake : IZamowienia
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public List<EventLogHelper> evLog { get; set; }
        public List<Data.zamowienia> CurrentOrders { get; set; }
        public List<ERPOrders> ErpOrders { get; set; }
        /// <summary>
        /// Creates every property, so a new instance can log and check without null guards.
        /// Replacing Wejscie with null would make each logging method throw when it reads
        /// IdUstawienia.
        /// </summary>
        public Fake()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<Data.zamowienia>();
            ErpOrders = new List<ERPOrders>();
        }
        /// <summary>
        /// Both records an error and returns an empty list, so a caller looping over the result
        /// sees no returns while evLog holds the reason.
        /// </summary>
        public List<Invoice> GetReturns()
        {
            this.evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.",
                ShopId = this.Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = EventType.ERROR
            });

            return new List<Invoice>();
        }
        public bool IsSendOrderFile()
        {
            return false;
        }
        /// <summary>
        /// Chooses the CheckOrderImplementation overload by whether id was given: id 42 is passed
        /// as the long 42, and null selects the overload without an id. Both overloads read the
        /// lists on this instance, and on a fresh instance those lists are empty.
        /// </summary>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            if(id.HasValue)
                return CheckOrderImplementation.Check(Number,checkERP, prefiks ,id.Value, this.CurrentOrders, this.ErpOrders);
            return CheckOrderImplementation.Check(Number, checkERP, prefiks, this.CurrentOrders, this.ErpOrders);
        }
        /// <summary>
        /// Ignores dok and returns false after logging. Entries build up in evLog across calls, and
        /// nothing in this class clears them.
        /// </summary>
        public bool Export(dok dok = null)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.ERROR,
                ShopId = Wejscie.IdUstawienia
            });

            return false;
        }
        public List<Invoice> GetInvoice()
        {
            return new List<Invoice>();
        }
        public List<Order> GetReceipts()
        {
            return new List<Order>();
        }
        /// <summary>
        /// Always yields exactly one series (Id 0, Name "Brak", empty Documents), so callers never
        /// receive an empty list.
        /// </summary>
        public List<Series> GetSeries()
        {
            return new List<Series>()
            {
                new Series()
                {
                    Id = 0,
                    Name = "Brak",
                    Documents = string.Empty
                }
            };
        }
        /// <summary>
        /// These three flags all return false, which tells callers that adding invoices, invoices
        /// and receipts are not offered by this handler.
        /// </summary>
        public bool IsAddInvoice()
        {
            return false;
        }
        public bool IsInvoice()
        {
            return false;
        }
        public bool IsReceipts()
        {
            return false;
        }
        /// <summary>
        /// Like Remove and the Set methods below, logs an ERROR entry with the shop id and returns
        /// false without reading its argument.
        /// </summary>
        public bool Pobierz()
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.ERROR,
                ShopId = Wejscie.IdUstawienia
            });

            return false;
        }
        public bool Remove(string doUsuniecia)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.ERROR,
                ShopId = Wejscie.IdUstawienia
            });

            return false;
        }
        public bool SetInvoice(InputInvoice input)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.ERROR,
                ShopId = Wejscie.IdUstawienia
            });

            return false;
        }
        public bool SetPZ(InputPZ input)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.ERROR,
                ShopId = Wejscie.IdUstawienia
            });

            return false;
        }
        public bool SetReceipt(InputReceipt input)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.ERROR,
                ShopId = Wejscie.IdUstawienia
            });

            return false;
        }
    }
}
