/*
 * Implements IZamowienia for Wix with the same layout as the other order handlers. Capability
 * queries return false, the invoice and receipt getters return empty lists, and GetSeries returns
 * one placeholder series. Most write operations add an ERROR entry tagged with
 * Wejscie.IdUstawienia to evLog and return false. Check delegates to CheckOrderImplementation over
 * this instance's CurrentOrders and ErpOrders. Pobierz is the only method that touches the shop
 * side: it resets Wyjscie.ListaZam and builds a Shops.Wix client from the connection data in
 * Wejscie, so Wejscie must be filled in before Pobierz is called.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net.Http;
using System.Web;
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.Data;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Shops;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    internal class Wix : IZamowienia
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public List<EventLogHelper> evLog { get; set; }
        public List<Data.zamowienia> CurrentOrders { get; set; }
        public List<ERPOrders> ErpOrders { get; set; }
        /// <summary>
        /// Creates every property up front, so logging and Check work on a fresh instance. Wejscie
        /// starts as an empty input until the caller assigns a real one.
        /// </summary>
        public Wix()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<Data.zamowienia>();
            ErpOrders = new List<ERPOrders>();
        }
        /// <summary>
        /// Logs an error and returns an empty list, so callers see no returns and can read the
        /// reason from evLog.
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
        /// Chooses the overload by whether id is present: id 7 is passed as the long 7, and null
        /// uses the id-less overload. Both overloads check against the lists held on this instance.
        /// </summary>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            if(id.HasValue)
                return CheckOrderImplementation.Check(Number,checkERP, prefiks ,id.Value, this.CurrentOrders, this.ErpOrders);
            return CheckOrderImplementation.Check(Number, checkERP, prefiks, this.CurrentOrders, this.ErpOrders);
        }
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
        /// Returns one series (Id 0, Name "Brak", empty Documents), never an empty list.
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
        public bool Pobierz()
        {
            // result starts as true and no later step changes it, so Pobierz returns true unless
            // something in it throws.
            bool result = true;
            // Each call replaces ListaZam with a new zamowienia whose Webserwis is "Sellasist",
            // which drops whatever an earlier call left there.
            Wyjscie.ListaZam = new global::bralaVik.web.zamowienia() { Webserwis = "Sellasist" };

            // The Shops qualifier is needed because, inside this class, the bare name Wix refers
            // to the class itself. The client is built from ConnStrEmo, Login, Pwd and
            // IdUstawienia taken from Wejscie.
            Shops.Wix sel = new ixraLio.Eksport.Shops.Wix(Wejscie.ConnStrEmo, Wejscie.Login, Wejscie.Pwd, Wejscie.IdUstawienia);
            // The single-order branch is entered only when OneOrder is set and OneOrderID holds a
            // value above zero, so a null ID or an ID of 0 skips it.
            if (Wejscie.Zam.OneOrder)
            {
                if (Wejscie.Zam.OneOrderID.HasValue == true)
                {
                    if (Wejscie.Zam.OneOrderID.Value > 0)
                    {
                        _ = Wejscie.Zam.OneOrderID;
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Like the Set methods below, ignores its argument, logs an ERROR entry with the shop id,
        /// and returns false.
        /// </summary>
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
