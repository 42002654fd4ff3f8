/*
 * Connects a SOAP order service to the IZamowienia contract, with most operations inert. The
 * constructor gives every property a value, so the methods that log warnings can add to evLog
 * straight away. The capability checks return false and the list getters return empty lists or one
 * fixed series. SetPZ, SetReceipt and SetInvoice log a warning and return false, while Export and
 * Remove throw NotSupportedException. Pobierz builds a getOrders envelope from the configured
 * settings, and Check passes order checking on to CheckOrderImplementation with CurrentOrders and
 * ErpOrders.
 */
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.Data;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Shops;
using ixraLio.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Security.Cryptography;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    class Mentat : IZamowienia
    {
        public input Wejscie { get; set; }

        public output Wyjscie { get; set; }

        public List<EventLogHelper> evLog { get; set; }

        public List<ixraLio.Data.zamowienia> CurrentOrders { get; set; }

        public List<ERPOrders> ErpOrders { get; set; }

        public bool IsReceipts()
        {
            return false;
        }

        public List<Invoice> GetReturns()
        {
            // The warning is tagged with the shop setting id, so a null Wejscie would throw here
            // before the empty list is returned.
            evLog.Add(new EventLogHelper { ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.", ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = EventType.Warning });
            return new List<Invoice>();
        }

        /// <summary>
        /// Returns a single placeholder series with Id 0 and empty Documents, so code that picks a
        /// series always finds one entry.
        /// </summary>
        public List<Series> GetSeries()
        {
            return new List<Series>
            {
               new Series
               {
                    Id = 0,
                    Name = "Brak",
                    Documents = string.Empty
               }
            };
        }

        public bool IsSendOrderFile()
        {
            return false;
        }
        public bool IsInvoice()
        {
            return false;
        }
        public bool SetPZ(InputPZ input)
        {
            evLog.Add(new EventLogHelper { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Warning, ShopId = Wejscie.IdUstawienia });
            return false;
        }
        public bool SetReceipt(InputReceipt input)
        {
            evLog.Add(new EventLogHelper { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Warning, ShopId = Wejscie.IdUstawienia });
            return false;
        }

        public bool IsAddInvoice()
        {
            return false;
        }

        public bool SetInvoice(InputInvoice input)
        {
            evLog.Add(new EventLogHelper { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Warning, ShopId = Wejscie.IdUstawienia });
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

        public Mentat()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<ixraLio.Data.zamowienia>();
            ErpOrders = new List<ERPOrders>();
        }

        public bool Export(dok dok = null)
        {
            throw new NotSupportedException();
        }

        public bool Pobierz()
        {
            MentatSOAP mentat = new MentatSOAP();

            #region parametry

            // The setting is negated to step back in time. For example, ZamowieniaZPrzed of 7
            // gives -7, so dateFrom falls seven days before today.
            int zam = -1 * Wejscie.Zam.ZamowieniaZPrzed;
            string haslo = Wejscie.Login + Wejscie.Pwd;

            #endregion

            #region Generuj soap

            string Soap = "<soapenv:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:men=\"http://stodola.mentat.com.pl/mentat_ws.php\">\r\n   <soapenv:Header/>\r\n   <soapenv:Body>\r\n      <men:getOrders soapenv:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\">\r\n         <dateFrom xsi:type=\"xsd:string\">{0}</dateFrom>\r\n         <dateTo xsi:type=\"xsd:string\">{1}</dateTo>\r\n         <journal xsi:type=\"xsd:boolean\">{2}</journal>\r\n         <status xsi:type=\"xsd:int\">{3}</status>\r\n         <key xsi:type=\"xsd:string\">{4}</key>\r\n      </men:getOrders>\r\n   </soapenv:Body>\r\n</soapenv:Envelope>";

            // The placeholders are filled in order: dateFrom, dateTo (today), journal as false,
            // status 0 and the key. The key is the MD5 extension applied to the login followed by
            // the password. Both dates use ToShortDateString, so their format follows the current
            // culture.
            string body = string.Format(Soap, new object[] { DateTime.Now.AddDays(zam).ToShortDateString(), DateTime.Now.ToShortDateString(), "false", 0, haslo.MD5() });


            #endregion
            mentat.DoRequest<ixraLio.Eksport.Shops.Definitions.MentatSOAP.GetOrders.Envelope>(Wejscie.Url, "getOrders", body);

            Wyjscie.ListaZam = new bralaVik.web.zamowienia();

            return false;
        }

        public bool Remove(string doUsuniecia)
        {
            throw new NotSupportedException();
        }

        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            // A null id selects the overload without an id. Otherwise the nullable id is cast to
            // long and passed on, and the same two order lists go to both overloads.
            return id == null ? CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders) : CheckOrderImplementation.Check(Number, checkERP, prefiks, (long)id, CurrentOrders, ErpOrders);
        }
    }
}
