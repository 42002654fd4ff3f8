/*
 * Satisfies IZamowienia with inert members. The constructor creates the input, output and every
 * list, so the step methods can append to evLog and read Wejscie.IdUstawienia without null checks.
 * Pobierz, Export and Remove also copy their message into ErrMsg; the Set methods and GetReturns
 * only log. Check is the one method that does real work, handing its arguments and the two order
 * lists to CheckOrderImplementation. Members may be called in any order; each logging call adds
 * one more entry.
 */
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.Data;
using ixraLio.Eksport.Interface.Documents;
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// Orders of Sote WebAPI: the shop client (Shops.Sote) holds no order calls, so, like its Stany
    /// sibling, every step reports that it is not implemented and returns false or an empty list.
    /// </summary>
    class Sote : IZamowienia
    {
        #region IZamowienia

        /// <summary>
        /// Its IdUstawienia tags every log entry; setting Wejscie to null makes each logging method
        /// throw.
        /// </summary>
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        /// <summary>
        /// Entries only accumulate here; nothing in this class clears them.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Set only by Pobierz, Export and Remove; otherwise it stays null.
        /// </summary>
        public string ErrMsg { get; set; }
        /// <summary>
        /// This list and ErpOrders go unchanged to CheckOrderImplementation.Check; both start
        /// empty.
        /// </summary>
        public List<Data.zamowienia> CurrentOrders { get; set; }
        public List<ERPOrders> ErpOrders { get; set; }
        public bool IsReceipts() { return false; }

        /// <summary>
        /// Logs a warning with an empty stack trace and returns a new empty list on every call.
        /// </summary>
        public List<Invoice> GetReturns()
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.", ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = EventType.Warning });
            return new List<Invoice>();
        }

        public bool IsSendOrderFile() { return false; }
        /// <summary>
        /// Returns a fresh one-item list: a series with Id 0, name "Brak" and empty Documents.
        /// </summary>
        public List<Series> GetSeries()
        {
            return new List<Series>() {
                new Series()
            {
                  Id = 0,
                   Name = "Brak",
                    Documents =string.Empty
            }
            };
        }
        /// <summary>
        /// The input is ignored; it logs a warning but leaves ErrMsg unchanged.
        /// </summary>
        public bool SetReceipt(InputReceipt input)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Warning, ShopId = Wejscie.IdUstawienia });
            return false;
        }
        public bool SetPZ(InputPZ input)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Warning, ShopId = Wejscie.IdUstawienia });
            return false;
        }
        public bool SetInvoice(InputInvoice input)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Warning, ShopId = Wejscie.IdUstawienia });
            return false;
        }
        public bool IsInvoice() { return false; }
        public bool IsAddInvoice() { return false; }
        /// <summary>
        /// Returns empty lists without logging, unlike GetReturns.
        /// </summary>
        public List<Invoice> GetInvoice() { return new List<Invoice>(); }
        public List<Order> GetReceipts() { return new List<Order>(); }

        #endregion

        #region Init
        /// <summary>
        /// Creates every collection up front, because the methods below call evLog.Add and read
        /// Wejscie without checking for null.
        /// </summary>
        public Sote()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<Data.zamowienia>();
            ErpOrders = new List<ERPOrders>();
        }

        #endregion
        #region Metody

        /// <summary>
        /// Sets ErrMsg, then logs the same text; each call adds another warning.
        /// </summary>
        public bool Pobierz()
        {
            this.ErrMsg = "Metoda pobierania zamówień nie jest zaimplementowana!";
            evLog.Add(new EventLogHelper() { ErrMsg = this.ErrMsg, Type = EventType.Warning, ShopId = Wejscie.IdUstawienia });
            return false;
        }

        /// <summary>
        /// The dok argument is ignored.
        /// </summary>
        public bool Export(dok dok = null)
        {
            this.ErrMsg = "Metoda eksportu zamówień nie jest zaimplementowana!";
            evLog.Add(new EventLogHelper() { ErrMsg = this.ErrMsg, Type = EventType.Warning, ShopId = Wejscie.IdUstawienia });
            return false;
        }

        /// <summary>
        /// The doUsuniecia argument is ignored.
        /// </summary>
        public bool Remove(string doUsuniecia)
        {
            this.ErrMsg = "Metoda usuwania zamówień nie jest zaimplementowana!";
            evLog.Add(new EventLogHelper() { ErrMsg = this.ErrMsg, Type = EventType.Warning, ShopId = Wejscie.IdUstawienia });
            return false;
        }

        /// <summary>
        /// Chooses the overload by whether id has a value; the order lists are passed as held.
        /// </summary>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            if (id != null)
            {
                // Inside this branch id is never null, so the fallback 0 is not reached.
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, id ?? 0, CurrentOrders, ErpOrders);
            }

            return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
        }

        #endregion
    }
}
