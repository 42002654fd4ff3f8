/*
 * Wraps an order handler that differs by webserwis and is picked by Fabryka.WybierzZamowienia. The
 * constructor loads connection settings once into oLog. Each operation then builds a fresh
 * handler, copies oLog, the fields and any Dane options into its Wejscie, calls one handler method
 * and gathers the handler's evLog messages into ErrMsg and, in the download methods, into evLog.
 * GetInvoice, GetReceipt and Wyslij run one download pass per status. Each pass turns the
 * downloaded dok documents into invoices or receipts, or cleans and returns them. Wyslij also
 * stores the handler's ERP cache for UpdateCache to read afterwards.
 */
using bralaVik.Helpers.New;
using bralaVik.web;
using bralaVik.zam.Eksport;
using ixraLio.Eksport.Interface;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Interface.GetDane;
using ixraLio.Eksport.Interface.Produkt;
using ixraLio.Eksport.Interface.Zamowienia;
using ixraLio.ExtensionMethods;
using ixraLio.objekty;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;

namespace ixraLio.Eksport
{
    public partial class zamowienia
    {
        /// <summary>
        /// Settings source made in the constructor by Fabryka.PobierzDane and filled by its Pobierz
        /// call. Every operation reads the webserwis name, credentials, URLs and warehouse data
        /// from it, so it must be loaded before any method runs.
        /// </summary>
        private IGetDane oLog;
        /// <summary>
        /// Text built from the handler's log messages during the last operation. Every operation
        /// method except UpdateCache resets it to empty first, so it never carries messages over
        /// from an earlier call.
        /// </summary>
        public string ErrMsg { get; set; }
        /// <summary>
        /// Shared log that the download methods append to and that warnings about skipped orders go
        /// into. No method in this class clears it, so entries from successive calls on one
        /// instance pile up.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Looked up by status Id in each download pass of GetInvoice, GetReceipt and Wyslij. A
        /// status with no entry here is sent to the handler as an SKUStatus with Id 0 and an empty
        /// SKU, so callers set this list before downloading.
        /// </summary>
        public List<SKUStatus> SKUStatuses { get; set; }
        /// <summary>
        /// Copy of the constructor's IdUstawienia. It is passed to every handler and used as ShopId
        /// in the warnings this class adds to evLog.
        /// </summary>
        private int IdUstawienie { get; set; }
        /// <summary>
        /// Set only by Export after a successful export whose dok has a non-empty KluczObcy.
        /// Otherwise it keeps its value from an earlier call, starting at 0.
        /// </summary>
        public long ExportOrderId { get; set; }
        /// <summary>
        /// Copied into the handler's Wejscie by every operation except Wyslij, which takes
        /// oLog.CzasPostoju instead, so callers set it before calling the other methods.
        /// </summary>
        public int CzasPostoju { get; set; }
        /// <summary>
        /// Connection string from the constructor. Every operation that builds a handler copies it
        /// in, except Remove.
        /// </summary>
        private string ConnStrEmo { get; set; }
        /// <summary>
        /// Starts empty. Wyslij replaces it with the handler's CacheFromERP list on its ungrouped
        /// path, and UpdateCache filters it.
        /// </summary>
        private List<DictionaryShop> updateCache = new List<DictionaryShop>();

        /// <summary>
        /// Loads the settings for IdUstawienia through the factory before any operation can run.
        /// The two Rejestry helpers are passed straight to oLog.Pobierz, and the lists are created
        /// first so that the public collections are never null after construction.
        /// </summary>
        public zamowienia(string Aplikacja, int IdUstawienia,
            bralaVik.Rejestry.Helpers.Webserwis uWebserwis, bralaVik.Rejestry.Helpers.Produkty uProdukty, string connStrEmo, IGetDane log = null)
        {
            SKUStatuses = new List<SKUStatus>();
            evLog = new List<EventLogHelper>();
            // An empty ErrMsg after construction means that no operation has failed yet.
            ErrMsg = string.Empty; ;
            ConnStrEmo = connStrEmo;
            // The factory picks the IGetDane implementation by application name. Pobierz then
            // fills it with the settings row, and the operations read those properties later
            // without reloading them.
            this.oLog = Fabryka.PobierzDane(Aplikacja);
            this.oLog.Pobierz(IdUstawienia, uWebserwis, uProdukty);
            this.IdUstawienie = IdUstawienia;
        }

        /// <summary>
        /// Sends a receipt document through the handler for the configured webserwis, with the FTP
        /// settings attached. Returns the handler's own result. On failure, ErrMsg holds every
        /// handler log message joined with no separator; on success the handler's log is dropped
        /// and evLog is left untouched.
        /// </summary>
        public bool SetReceipt(Interface.Documents.InputReceipt input, inputFTP ftp)
        {
            ErrMsg = string.Empty;
            // A new handler per call means that nothing placed in Wejscie by an earlier operation
            // carries over. Every setting the handler needs must therefore be copied below.
            var oZam = Fabryka.WybierzZamowienia(oLog.Webserwis);
            oZam.Wejscie.AplikacjaID = oLog.AplikacjaID;
            oZam.Wejscie.Aplikacja = oLog.Aplikacja;
            oZam.Wejscie.Login = oLog.Login;
            oZam.Wejscie.Pwd = oLog.Pwd;
            oZam.Wejscie.Url = oLog.Url;
            oZam.Wejscie.Zrodlo = oLog.Zrodlo;
            oZam.Wejscie.AuthBasic = oLog.BasicAuth;
            oZam.Wejscie.LoginBasic = oLog.BasicLogin;
            oZam.Wejscie.PwdBasic = oLog.BasicPwd;
            oZam.Wejscie.ConnStrEmo = ConnStrEmo;
            oZam.Wejscie.Client_id = oLog.ClientID;
            oZam.Wejscie.Client_secret = oLog.ClientSecret;

            oZam.Wejscie.IdUstawienia = IdUstawienie;
            oZam.Wejscie.CzasPostoju = CzasPostoju;
            oZam.Wejscie.Webserwis = oLog.Webserwis;
            oZam.Wejscie.MagazynId = oLog.MagazynId;
            oZam.Wejscie.FTP = ftp;
            oZam.Wejscie.Magazyn2 = oLog.Magazyn2;
            oZam.Wejscie.KodAutoryzacji = oLog.KodAutoryzacji;
            // The stored token date passes through checkPol2Web.SetTokenDate before the handler
            // sees it, instead of being copied as is like the other oLog values.
            oZam.Wejscie.TokenDate = checkPol2Web.SetTokenDate(oLog.TokenDate);
            oZam.Wejscie.DebugMode = oLog.DebugMode;
            oZam.Wejscie.Sandbox = oLog.Sandbox;
            bool result = oZam.SetReceipt(input);
            // The handler's log is read only when the call failed, so warnings raised during a
            // successful send do not reach the caller.
            if (!result)
            {
                foreach (var z in oZam.evLog)
                    ErrMsg += z.ErrMsg;
            }
            return result;
        }

        /// <summary>
        /// Same flow as SetReceipt, but it calls the handler's SetInvoice with an invoice input.
        /// ErrMsg gets the joined handler messages only when the result is false.
        /// </summary>
        public bool SetInvoice(Interface.Documents.InputInvoice input, inputFTP ftp)
        {
            ErrMsg = string.Empty;
            var oZam = Fabryka.WybierzZamowienia(oLog.Webserwis);

            oZam.Wejscie.AplikacjaID = oLog.AplikacjaID;
            oZam.Wejscie.Aplikacja = oLog.Aplikacja;
            oZam.Wejscie.Login = oLog.Login;
            oZam.Wejscie.Pwd = oLog.Pwd;
            oZam.Wejscie.Url = oLog.Url;
            oZam.Wejscie.Zrodlo = oLog.Zrodlo;
            oZam.Wejscie.AuthBasic = oLog.BasicAuth;
            oZam.Wejscie.LoginBasic = oLog.BasicLogin;
            oZam.Wejscie.PwdBasic = oLog.BasicPwd;
            oZam.Wejscie.ConnStrEmo = ConnStrEmo;
            oZam.Wejscie.Client_id = oLog.ClientID;
            oZam.Wejscie.Client_secret = oLog.ClientSecret;
            oZam.Wejscie.IdUstawienia = IdUstawienie;
            oZam.Wejscie.CzasPostoju = CzasPostoju;
            oZam.Wejscie.Webserwis = oLog.Webserwis;
            oZam.Wejscie.MagazynId = oLog.MagazynId;
            oZam.Wejscie.FTP = ftp;
            oZam.Wejscie.KodAutoryzacji = oLog.KodAutoryzacji;
            oZam.Wejscie.Magazyn2 = oLog.Magazyn2;
            oZam.Wejscie.TokenDate = checkPol2Web.SetTokenDate(oLog.TokenDate);
            oZam.Wejscie.DebugMode = oLog.DebugMode;
            oZam.Wejscie.Sandbox = oLog.Sandbox;
            bool result = oZam.SetInvoice(input);
            if (!result)
            {
                foreach (var z in oZam.evLog)
                    ErrMsg += z.ErrMsg;
            }
            return result;
        }

        /// <summary>
        /// Same flow as SetReceipt for a PZ document, with no FTP settings passed. Returns the
        /// handler's result and fills ErrMsg only on failure.
        /// </summary>
        public bool SetPZ(Interface.Documents.InputPZ input)
        {
            ErrMsg = string.Empty;
            var oZam = Fabryka.WybierzZamowienia(oLog.Webserwis);

            oZam.Wejscie.AplikacjaID = oLog.AplikacjaID;
            oZam.Wejscie.Aplikacja = oLog.Aplikacja;
            oZam.Wejscie.Login = oLog.Login;
            oZam.Wejscie.Pwd = oLog.Pwd;
            oZam.Wejscie.Url = oLog.Url;
            oZam.Wejscie.Zrodlo = oLog.Zrodlo;
            oZam.Wejscie.AuthBasic = oLog.BasicAuth;
            oZam.Wejscie.LoginBasic = oLog.BasicLogin;
            oZam.Wejscie.PwdBasic = oLog.BasicPwd;
            oZam.Wejscie.ConnStrEmo = ConnStrEmo;
            oZam.Wejscie.Client_id = oLog.ClientID;
            oZam.Wejscie.Client_secret = oLog.ClientSecret;
            oZam.Wejscie.IdUstawienia = IdUstawienie;
            oZam.Wejscie.CzasPostoju = CzasPostoju;
            oZam.Wejscie.Webserwis = oLog.Webserwis;
            oZam.Wejscie.MagazynId = oLog.MagazynId;
            oZam.Wejscie.KodAutoryzacji = oLog.KodAutoryzacji;
            oZam.Wejscie.Magazyn2 = oLog.Magazyn2;
            oZam.Wejscie.TokenDate = checkPol2Web.SetTokenDate(oLog.TokenDate);
            oZam.Wejscie.DebugMode = oLog.DebugMode;
            oZam.Wejscie.Sandbox = oLog.Sandbox;
            bool result = oZam.SetPZ(input);
            if (!result)
            {
                foreach (var z in oZam.evLog)
                    ErrMsg += z.ErrMsg;
            }
            return result;
        }

        /// <summary>
        /// Returns true at once when the shared Pomocnicze check marks the webserwis as handling
        /// invoices or receipts; otherwise the handler's IsInvoice decides. The handler is created
        /// before the check, so the factory runs even when its answer is not used.
        /// </summary>
        public static bool IsInvoice(string webserwis)
        {
            bool result = false;
            var oZam = Fabryka.WybierzZamowienia(webserwis);
            bool isEgzact = Interface.Pomocnicze.IsInvoiceOrRecieptWebserwis(webserwis);
            if (isEgzact)
            {
                result = isEgzact;
            }
            else
            {
                result = oZam.IsInvoice();
            }
            return result;
        }

        /// <summary>
        /// Returns true when the shared Pomocnicze check matches the webserwis; otherwise the
        /// handler's IsAddInvoice decides.
        /// </summary>
        public static bool IsAddInvoice(string webserwis)
        {
            var oZam = Fabryka.WybierzZamowienia(webserwis);
            var ret = Interface.Pomocnicze.IsInvoiceOrRecieptWebserwis(webserwis);
            if (ret)
                return ret;
            return oZam.IsAddInvoice(); ;
        }

        /// <summary>
        /// Takes the same two steps as IsInvoice, the shared check and then the handler's
        /// IsInvoice, so it gives the same answer as IsInvoice for any webserwis name.
        /// </summary>
        public static bool IsReceipts(string webserwis)
        {
            var oZam = Fabryka.WybierzZamowienia(webserwis);
            var ret = Interface.Pomocnicze.IsInvoiceOrRecieptWebserwis(webserwis);
            if (ret)
                return ret;
            return oZam.IsInvoice();
        }

        /// <summary>
        /// Exports one order or document through the handler; all three arguments may be null. A
        /// null Zamowienia leaves the fresh handler's order in place, a null d leaves four options
        /// at the handler's defaults, and dok is passed straight to the handler's Export.
        /// </summary>
        public bool Export(zamowienie Zamowienia = null, dok dok = null, Dane d = null)
        {
            ErrMsg = string.Empty;
            var oZam = Fabryka.WybierzZamowienia(oLog.Webserwis);

            oZam.Wejscie.AplikacjaID = oLog.AplikacjaID;
            oZam.Wejscie.Aplikacja = oLog.Aplikacja;
            oZam.Wejscie.Login = oLog.Login;
            oZam.Wejscie.Pwd = oLog.Pwd;
            oZam.Wejscie.Url = oLog.Url;
            oZam.Wejscie.Zrodlo = oLog.Zrodlo;
            oZam.Wejscie.AuthBasic = oLog.BasicAuth;
            oZam.Wejscie.LoginBasic = oLog.BasicLogin;
            oZam.Wejscie.PwdBasic = oLog.BasicPwd;
            oZam.Wejscie.Sandbox= oLog.Sandbox;
            if (Zamowienia != null)
            {
                // Only a non-null order replaces the one already held in Wejscie.Zam.
                oZam.Wejscie.Zam.Zamowienie = Zamowienia;
            }
            oZam.Wejscie.Magazyn2 = oLog.Magazyn2;
            oZam.Wejscie.ConnStrEmo = ConnStrEmo;
            oZam.Wejscie.Client_id = oLog.ClientID;
            oZam.Wejscie.Client_secret = oLog.ClientSecret;
            oZam.Wejscie.IdUstawienia = IdUstawienie;
            oZam.Wejscie.CzasPostoju = CzasPostoju;
            oZam.Wejscie.MagazynId = oLog.MagazynId;
            oZam.Wejscie.KodAutoryzacji = oLog.KodAutoryzacji;
            oZam.Wejscie.TokenDate = checkPol2Web.SetTokenDate(oLog.TokenDate);
            // These four options come from Dane only when one is given. EnableUrlEncode goes into
            // Wejscie.Opcje, while the other three go into Wejscie.Zam.
            if (d != null)
            {
                oZam.Wejscie.Zam.Attribut2Description = d.Attribut2Description;
                oZam.Wejscie.Zam.Attribut2Uwaga = d.Attribut2Uwaga;
                oZam.Wejscie.Opcje.EnableUrlEncode = d.EnableUrlEncode;
                oZam.Wejscie.Zam.VoucherToAdditionalFields = d.VoucherToAdditionalFields;
            }
            oZam.Wejscie.DebugMode = oLog.DebugMode;
            bool result = oZam.Export(dok);
            if (!result)
            {
                foreach (var z in oZam.evLog)
                    ErrMsg += z.ErrMsg;
            }
            else
            {
                // On success the document's foreign key becomes ExportOrderId. For example,
                // KluczObcy "12345" gives 12345, and a non-numeric value makes TryParse write 0. A
                // null dok or an empty KluczObcy leaves ExportOrderId unchanged.
                long kluczObcy = 0;
                if (dok != null)
                {
                    if (!string.IsNullOrEmpty(dok.KluczObcy))
                    {
                        long.TryParse(dok.KluczObcy, out kluczObcy);
                        ExportOrderId = kluczObcy;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Asks the handler to remove the item named by doUsuniecia. AplikacjaID, ConnStrEmo and
        /// Webserwis are not copied here, so they stay at whatever the fresh handler holds. ErrMsg
        /// is filled only on failure.
        /// </summary>
        public bool Remove(string doUsuniecia)
        {
            ErrMsg = string.Empty;
            var oZam = Fabryka.WybierzZamowienia(oLog.Webserwis);

            oZam.Wejscie.Aplikacja = oLog.Aplikacja;
            oZam.Wejscie.Login = oLog.Login;
            oZam.Wejscie.Pwd = oLog.Pwd;
            oZam.Wejscie.Url = oLog.Url;
            oZam.Wejscie.Zrodlo = oLog.Zrodlo;
            oZam.Wejscie.AuthBasic = oLog.BasicAuth;
            oZam.Wejscie.LoginBasic = oLog.BasicLogin;
            oZam.Wejscie.PwdBasic = oLog.BasicPwd;
            oZam.Wejscie.Client_id = oLog.ClientID;
            oZam.Wejscie.Magazyn2 = oLog.Magazyn2;
            oZam.Wejscie.Client_secret = oLog.ClientSecret;
            oZam.Wejscie.IdUstawienia = IdUstawienie;
            oZam.Wejscie.CzasPostoju = CzasPostoju;
            oZam.Wejscie.MagazynId = oLog.MagazynId;
            oZam.Wejscie.KodAutoryzacji = oLog.KodAutoryzacji;
            oZam.Wejscie.Magazyn2 = oLog.Magazyn2;
            oZam.Wejscie.TokenDate = checkPol2Web.SetTokenDate(oLog.TokenDate);
            oZam.Wejscie.DebugMode = oLog.DebugMode;
            oZam.Wejscie.Sandbox = oLog.Sandbox;
            bool result = oZam.Remove(doUsuniecia);
            if (!result)
            {
                foreach (var z in oZam.evLog)
                    ErrMsg += z.ErrMsg;
            }
            return result;
        }

        /// <summary>
        /// Returns the document series list from the handler. Unlike the Set methods, ErrMsg here
        /// collects every handler log message whenever there are any, including informational ones,
        /// even if series were returned. evLog is not updated.
        /// </summary>
        public List<Interface.Documents.Series> GetSeries()
        {
            var result = new List<Interface.Documents.Series>();
            ErrMsg = string.Empty;
            var oZam = Fabryka.WybierzZamowienia(oLog.Webserwis);
            oZam.Wejscie.Aplikacja = oLog.Aplikacja;
            oZam.Wejscie.Login = oLog.Login;
            oZam.Wejscie.Pwd = oLog.Pwd;
            oZam.Wejscie.Url = oLog.Url;
            oZam.Wejscie.AuthBasic = oLog.BasicAuth;
            oZam.Wejscie.LoginBasic = oLog.BasicLogin;
            oZam.Wejscie.PwdBasic = oLog.BasicPwd;
            oZam.Wejscie.Magazyn2 = oLog.Magazyn2;
            oZam.Wejscie.Client_id = oLog.ClientID;
            oZam.Wejscie.Client_secret = oLog.ClientSecret;
            oZam.Wejscie.Zrodlo = oLog.Zrodlo;
            oZam.Wejscie.ConnStrEmo = ConnStrEmo;
            oZam.Wejscie.IdUstawienia = IdUstawienie;
            oZam.Wejscie.CzasPostoju = CzasPostoju;
            oZam.Wejscie.MagazynId = oLog.MagazynId;
            oZam.Wejscie.Magazyn2 = oLog.Magazyn2;
            oZam.Wejscie.KodAutoryzacji = oLog.KodAutoryzacji;
            oZam.Wejscie.TokenDate = checkPol2Web.SetTokenDate(oLog.TokenDate);
            oZam.Wejscie.DebugMode = oLog.DebugMode;
            oZam.Wejscie.Sandbox= oLog.Sandbox;
            result = oZam.GetSeries();
            // The null check guards against a handler that returns without a log list.
            if (oZam.evLog != null && oZam.evLog.Count() > 0)
            {
                foreach (var z in oZam.evLog)
                    ErrMsg += z.ErrMsg;
            }
            return result;
        }

        /// <summary>
        /// Downloads corrections or returns only; the result is empty unless d.WithCorrecting is
        /// set. The handler is set up with the same order options as GetInvoice. The handler's log
        /// is merged into ErrMsg and evLog even when no returns were asked for.
        /// </summary>
        public List<Invoice> GetReturns(Dane d, List<ERPOrders> ErpOrders)
        {
            var Invoices = new List<Invoice>();
            ErrMsg = string.Empty;
            var oZam = Fabryka.WybierzZamowienia(oLog.Webserwis);
            // ERP order data is handed to the handler, which uses it while building returns.
            oZam.ErpOrders = ErpOrders;
            oZam.Wejscie.Aplikacja = oLog.Aplikacja;
            oZam.Wejscie.Login = oLog.Login;
            oZam.Wejscie.Pwd = oLog.Pwd;
            oZam.Wejscie.Url = oLog.Url;
            oZam.Wejscie.Magazyn2 = oLog.Magazyn2;
            oZam.Wejscie.AuthBasic = oLog.BasicAuth;
            oZam.Wejscie.LoginBasic = oLog.BasicLogin;
            oZam.Wejscie.PwdBasic = oLog.BasicPwd;
            oZam.Wejscie.Client_id = oLog.ClientID;
            oZam.Wejscie.Client_secret = oLog.ClientSecret;
            oZam.Wejscie.Zrodlo = oLog.Zrodlo;
            oZam.Wejscie.Sandbox= oLog.Sandbox;
            // Options from Dane are copied field by field into Wejscie.Zam; a field left out here
            // keeps the fresh handler's value.
            oZam.Wejscie.Zam.Data = d.Data;
            oZam.Wejscie.Zam.PresentmentCurrency = d.PresentmentCurrency;
            oZam.Wejscie.Zam.OneOrderIDs = d.OneOrderIDs;
            oZam.Wejscie.Zam.Zaliczkowe = d.Zaliczkowe;
            oZam.Wejscie.Zam.WithCorrecting = d.WithCorrecting;
            oZam.Wejscie.Zam.SeriesCorrecting = d.SeriesCorrecting;
            oZam.Wejscie.Zam.OrderAddShipnameToPaymentIfIsCOD= d.OrderAddShipnameToPaymentIfIsCOD;
            // Picks the download mode. A single order ID wins and sets OneOrder; otherwise a
            // non-empty OrderNumbers list is passed on. Both cases replace d.Status with [0].
            // Because Dane is the caller's object, that change is still visible after the method
            // returns.
            if (d.OneOrder && d.OneOrderID != null)
            {
                d.Status = new List<int>() { 0 };
                oZam.Wejscie.Zam.OneOrder = true;
                oZam.Wejscie.Zam.OneOrderID = d.OneOrderID;
            }
            else if (d.OrderNumbers.Count > 0)
            {
                d.Status = new List<int>() { 0 };
                oZam.Wejscie.Zam.OrderNumbers = d.OrderNumbers;
            }                
            else
            {
                if (!d.DownloadInvoicesFromOrders)
                {
                    // With no single order or order numbers, and DownloadInvoicesFromOrders off,
                    // the three listed webserwis names get the status list [0]. GetReturns does
                    // not read d.Status afterwards, so this change only affects later use of the
                    // caller's Dane.
                    if (oLog.Webserwis == "BaseLinker (Magazyn)" || oLog.Webserwis == "BaseLinker" || oLog.Webserwis == "Sellasist")
                    {
                        d.Status = new List<int>() { 0 };
                    }
                }
                oZam.Wejscie.Zam.OneOrder = false;
                oZam.Wejscie.Zam.OneOrderID = null;
            }
            oZam.Wejscie.Zam.Series = d.Series;
            oZam.Wejscie.Zam.AllInvoice = d.AllInvoice;
            oZam.Wejscie.Zam.OrderPaymentsHistory = d.OrderPaymentsHistory;
            oZam.Wejscie.Zam.OrderTransactionData = d.OrderTransactionData;
            oZam.Wejscie.Zam.OrderAdditionalPaymentFields = d.OrderAdditionalPaymentFields;
            // Values of zero or below become 1, so 0 or -5 are sent as 1 while 7 stays 7.
            oZam.Wejscie.Zam.ZamowieniaZPrzed = d.ZamowieniaZPrzed <= 0 ? 1 : d.ZamowieniaZPrzed;
            oZam.Wejscie.Zam.SeparatorAtrybutu = d.SeparatorAtrybutu;
            oZam.Wejscie.Zam.Wyroznik = d.Wyroznik;
            oZam.Wejscie.Zam.KrajDoAmazonPodWyroznikRedCart = d.KrajDoAmazonPodWyroznikRedCart;
            oZam.Wejscie.Zam.ExpAtrybut = d.ExpAtrybuty;
            oZam.Wejscie.Zam.SymbolToId = d.SymbolToId;
            oZam.Wejscie.Zam.DostawaZero = d.DostawaZero;
            oZam.Wejscie.Zam.CheckERPNumber = d.CheckERPNumber;
            oZam.Wejscie.Zam.OrderSourceId = d.OrderSourceId;
            oZam.Wejscie.Zam.OrderPrefix = d.OrderPrefix;
            oZam.Wejscie.Zam.TranslacjaJednostekMiar = d.TranslacjaJednostekMiar;
            oZam.Wejscie.Zam.RozbijSkladniki = d.RozbijSkladniki;
            oZam.Wejscie.Zam.SzukajPoEAN = d.SzukajPoEAN;
            oZam.Wejscie.Zam.OnlyInvoice = d.OnlyInvoice;
            oZam.Wejscie.Zam.OnlyPaid= d.OnlyPaid;
            // A new Options object replaces whatever Opcje the handler held. Only SymbolFK is set
            // on it, so any other option left at its default here stays that way.
            oZam.Wejscie.Opcje = new Eksport.Interface.Produkt.Options()
            {
                SymbolFK = d.czySymbolFK
            };
            oZam.Wejscie.ConnStrEmo = ConnStrEmo;
            oZam.Wejscie.IdUstawienia = IdUstawienie;
            oZam.Wejscie.CzasPostoju = CzasPostoju;
            oZam.Wejscie.Downloaded = d.Downloaded;
            oZam.Wejscie.MagazynId = oLog.MagazynId;
            oZam.Wejscie.KodAutoryzacji = oLog.KodAutoryzacji;
            oZam.Wejscie.TokenDate = checkPol2Web.SetTokenDate(oLog.TokenDate);
            oZam.Wejscie.Webserwis = oLog.Webserwis;
            oZam.Wejscie.DebugMode = oLog.DebugMode;
            // Each return with at least one item is added unless the list already holds a
            // correcting invoice whose invoice_id equals that return's order_id. Two returns for
            // order 15, both flagged correcting_data, give only the first in the result.
            if (d.WithCorrecting)
            {
                var zwrot = oZam.GetReturns();
                foreach (var z in zwrot)
                {
                    if (z != null && z.items != null && z.items.Count() > 0)
                    {
                        var oInv = Invoices
                                .Where(a => a.invoice_id == z.order_id && a.correcting_data)
                                .FirstOrDefault();
                        if (oInv == null)
                        {
                            Invoices.Add(z);
                        }
                    }
                }
            }
            // ErrMsg receives only messages that are not of type Information, while evLog receives
            // every entry from the handler's log.
            if (oZam.evLog != null && oZam.evLog.Count() > 0)
            {
                foreach (var z in oZam.evLog.Where(x => x.Type != EventType.Information))
                    ErrMsg += z.ErrMsg;
                if (evLog != null)
                {
                    if (oZam.evLog != null)
                    {
                        if (oZam.evLog.Count > 0)
                        {
                            evLog.AddRange(oZam.evLog);
                        }
                    }
                }
            }
            return Invoices;
        }

        /// <summary>
        /// Builds invoices in one of two ways. With DownloadInvoicesFromOrders set, orders are
        /// downloaded per status and each dok becomes an Invoice here. Without it, the handler's
        /// own GetInvoice runs once per status. The setup before the branch matches GetReturns.
        /// </summary>
        public List<Invoice> GetInvoice(Dane d, List<ERPOrders> ErpOrders)
        {
            // Every invoice built from an order gets this value as exchange_rate, so it is always
            // 1.
            int przelicznik = 1;
            var Invoices = new List<Invoice>();
            ErrMsg = string.Empty;
            var oZam = Fabryka.WybierzZamowienia(oLog.Webserwis);
            oZam.ErpOrders = ErpOrders;
            oZam.Wejscie.Aplikacja = oLog.Aplikacja;
            oZam.Wejscie.Login = oLog.Login;
            oZam.Wejscie.Pwd = oLog.Pwd;
            oZam.Wejscie.Url = oLog.Url;
            oZam.Wejscie.Magazyn2 = oLog.Magazyn2;
            oZam.Wejscie.AuthBasic = oLog.BasicAuth;
            oZam.Wejscie.LoginBasic = oLog.BasicLogin;
            oZam.Wejscie.PwdBasic = oLog.BasicPwd;
            oZam.Wejscie.Client_id = oLog.ClientID;
            oZam.Wejscie.Client_secret = oLog.ClientSecret;
            oZam.Wejscie.Sandbox = oLog.Sandbox;
            oZam.Wejscie.Zrodlo = oLog.Zrodlo;
            oZam.Wejscie.Zam.Data = d.Data;
            oZam.Wejscie.Zam.PresentmentCurrency = d.PresentmentCurrency;
            oZam.Wejscie.Zam.OneOrderIDs = d.OneOrderIDs;
            oZam.Wejscie.Zam.Zaliczkowe = d.Zaliczkowe;
            oZam.Wejscie.Zam.WithCorrecting = d.WithCorrecting;
            oZam.Wejscie.Zam.SeriesCorrecting = d.SeriesCorrecting;
			oZam.Wejscie.Zam.OrderAddShipnameToPaymentIfIsCOD = d.OrderAddShipnameToPaymentIfIsCOD;
            // Mode selection matches GetReturns. A single order or order numbers force a single
            // pass with status 0, and the caller's d.Status is replaced.
            if (d.OneOrder && d.OneOrderID != null)
            {
                d.Status = new List<int>() { 0 };
                oZam.Wejscie.Zam.OneOrder = true;
                oZam.Wejscie.Zam.OneOrderID = d.OneOrderID;
            }
            else if (d.OrderNumbers.Count > 0)
            {
                d.Status = new List<int>() { 0 };
                oZam.Wejscie.Zam.OrderNumbers = d.OrderNumbers;
            }
            else
            {
                if (!d.DownloadInvoicesFromOrders)
                {
                    // For the three listed webserwis names, when invoices are not built from
                    // orders, the handler's GetInvoice runs once with status 0 whatever statuses
                    // the caller chose.
                    if (oLog.Webserwis == "BaseLinker (Magazyn)" || oLog.Webserwis == "BaseLinker" || oLog.Webserwis == "Sellasist")
                    {
                        d.Status = new List<int>() { 0 };
                    }
                }
                oZam.Wejscie.Zam.OneOrder = false;
                oZam.Wejscie.Zam.OneOrderID = null;
            }
            oZam.Wejscie.Zam.Series = d.Series;
            oZam.Wejscie.Zam.AllInvoice = d.AllInvoice;
            oZam.Wejscie.Zam.OrderPaymentsHistory = d.OrderPaymentsHistory;
            oZam.Wejscie.Zam.OrderTransactionData = d.OrderTransactionData;
            oZam.Wejscie.Zam.OrderAdditionalPaymentFields = d.OrderAdditionalPaymentFields;
            // Same clamp as elsewhere: 0 or a negative value is sent as 1.
            oZam.Wejscie.Zam.ZamowieniaZPrzed = d.ZamowieniaZPrzed <= 0 ? 1 : d.ZamowieniaZPrzed;
            oZam.Wejscie.Zam.SeparatorAtrybutu = d.SeparatorAtrybutu;
            oZam.Wejscie.Zam.Wyroznik = d.Wyroznik;
            oZam.Wejscie.Zam.KrajDoAmazonPodWyroznikRedCart = d.KrajDoAmazonPodWyroznikRedCart;
            oZam.Wejscie.Zam.ExpAtrybut = d.ExpAtrybuty;
            oZam.Wejscie.Zam.SymbolToId = d.SymbolToId;
            oZam.Wejscie.Zam.DostawaZero = d.DostawaZero;
            oZam.Wejscie.Zam.CheckERPNumber = d.CheckERPNumber;
            oZam.Wejscie.Zam.OrderSourceId = d.OrderSourceId;
            oZam.Wejscie.Zam.OrderPrefix = d.OrderPrefix;
            oZam.Wejscie.Zam.TranslacjaJednostekMiar = d.TranslacjaJednostekMiar;
            oZam.Wejscie.Zam.RozbijSkladniki = d.RozbijSkladniki;
            oZam.Wejscie.Zam.SzukajPoEAN = d.SzukajPoEAN;
            oZam.Wejscie.Zam.OnlyInvoice = d.OnlyInvoice;
            oZam.Wejscie.Zam.OnlyPaid= d.OnlyPaid; 
            oZam.Wejscie.Opcje = new Eksport.Interface.Produkt.Options() {
                SymbolFK = d.czySymbolFK
            };

            oZam.Wejscie.ConnStrEmo = ConnStrEmo;
            oZam.Wejscie.IdUstawienia = IdUstawienie;
            oZam.Wejscie.CzasPostoju = CzasPostoju;
            oZam.Wejscie.Downloaded = d.Downloaded;
            oZam.Wejscie.MagazynId = oLog.MagazynId;
            oZam.Wejscie.KodAutoryzacji = oLog.KodAutoryzacji;
            oZam.Wejscie.TokenDate = checkPol2Web.SetTokenDate(oLog.TokenDate);
            oZam.Wejscie.Webserwis = oLog.Webserwis;
            oZam.Wejscie.DebugMode = oLog.DebugMode;
            if (d.DownloadInvoicesFromOrders)
            {
                // One download pass runs per status. The status goes to the handler as text, and
                // its SKUStatus comes from SKUStatuses, or a blank one with Id 0 when none has
                // that Id.
                foreach (var status in d.Status)
                {
                    oZam.Wejscie.Zam.Status = status.ToString();
                    var oSKUStatus = SKUStatuses
                        .Where(a => a.Id == status)
                        .FirstOrDefault();
                    if (oSKUStatus != null)
                    {
                        oZam.Wejscie.Zam.StatusSKU = oSKUStatus;
                    }
                    else
                    {
                        oZam.Wejscie.Zam.StatusSKU = new SKUStatus()
                        {
                            Id = 0,
                            SKU = string.Empty
                        };
                    }
                    // The handler's log is replaced before each Pobierz, so a failure message
                    // covers only that pass. Entries from earlier successful passes have already
                    // been copied to evLog.
                    oZam.evLog = new List<EventLogHelper>();
                    bool ret = oZam.Pobierz();
                    // A failed pass adds its messages to ErrMsg, each ending in a newline, and
                    // skips to the next status. Its log entries are not copied into evLog here.
                    if (!ret)
                    {
                        foreach (var z in oZam.evLog)
                            ErrMsg += z.ErrMsg + Environment.NewLine;
                        continue;
                    }
                    else
                    {
                        if (evLog != null)
                        {
                            if (oZam.evLog != null)
                            {
                                if (oZam.evLog.Count > 0)
                                {
                                    evLog.AddRange(oZam.evLog);
                                }
                            }
                        }
                    }          
                    // Pobierz fills Wyjscie.ListaZam.Dokumenty with the downloaded orders. They
                    // are read right after the call, before the next status overwrites them.
                    foreach (dok xDoc in oZam.Wyjscie.ListaZam.Dokumenty)
                    {
                        int prod = 0;                        
                        prod = xDoc.Linie.Count;
                        // With CheckValidEAN set, any blank or invalid EAN on a line or on one of
                        // its Cechy is cleared in the dok itself. The cleared value therefore also
                        // reaches OrderEmo on the invoice.
                        if (d.CheckValidEAN)
                        {
                            foreach (dok_line line in xDoc.Linie.Cast<dok_line>())
                            {
                                if (string.IsNullOrWhiteSpace(line.EAN) || !ean.IsValidEan(line.EAN))
                                {
                                    line.EAN = string.Empty;
                                }
                                if (line.Cechy.Count > 0)
                                {
                                    foreach (dok_cecha cecha in line.Cechy.Cast<dok_cecha>())
                                    {
                                        if (string.IsNullOrWhiteSpace(cecha.EAN) || !ean.IsValidEan(cecha.EAN))
                                        {
                                            cecha.EAN = string.Empty;
                                        }
                                    }
                                }
                            }
                        }                        
                        // An order returned under two statuses is turned into an invoice only
                        // once, by the first pass that sees it; later copies are skipped without a
                        // warning.
                        var Do = Invoices.Where(a => a.invoice_id == xDoc.Id).FirstOrDefault();
                        if (Do == null && prod > 0 && xDoc.Linie != null)
                        {
                            // DataRz is parsed once and the same moment becomes date_add,
                            // date_pay_to and date_sell as a Unix timestamp.
                            DateTime nowa = DateTime.Now;
                            DateTime.TryParse(xDoc.DataRz, out nowa);
                            // The invoice address fields all come from the first address of Typ
                            // "2".
                            var andr = xDoc.Adresy.Cast<adres>().Where(a=>a.Typ=="2").FirstOrDefault(); 
                            // Several Invoice fields share one source. invoice_id and order_id are
                            // both the order Id, number and external_invoice_number are both
                            // Numer, and invoice_country and invoice_country_code are both Kraj.
                            // The gross total is Suma, with netto left at 0, and tax_rate is VatW
                            // unscaled.
                            Invoice inv = new Invoice()
                            {
                                correcting_data = false,
                                correcting_items = false,
                                correcting_reason = string.Empty,
                                correcting_to_invoice_id = 0,
                                currency = xDoc.Waluta,
                                date_add = bralaVik.Helpers.DateTimeHelper.DateTimeToUnixTimestamp(nowa),
                                date_pay_to = bralaVik.Helpers.DateTimeHelper.DateTimeToUnixTimestamp(nowa),
                                date_sell = bralaVik.Helpers.DateTimeHelper.DateTimeToUnixTimestamp(nowa),
                                exchange_currency = string.Empty,
                                exchange_date = string.Empty,
                                ErpId = 0,
                                exchange_info = string.Empty,
                                exchange_rate = przelicznik,
                                external_id = 0,
                                external_invoice_number = xDoc.Numer,
                                number = xDoc.Numer,
                                FlagID = 0,
                                IdFAZal = 0,
                                invoice_address = andr.Ulica,
                                invoice_city = andr.Miasto,
                                invoice_company = andr.Nazwa,
                                invoice_country = andr.Kraj,
                                invoice_country_code = andr.Kraj,
                                invoice_fullname = andr.Nazwa,
                                invoice_id = (int)xDoc.Id,
                                invoice_nip = xDoc.F_NIP,
                                invoice_postcode = andr.Kod,
                                IsFAZal = false,
                                year = 0,
                                month = 0,
                                OrderEmo = xDoc,
                                order_id = (int)xDoc.Id,
                                payment = xDoc.PlatnoscTekst,
                                postfix = string.Empty,
                                seller = string.Empty,
                                sub_id = 0,
                                total_price_brutto = xDoc.Suma,
                                total_price_netto = 0,
                                type = string.Empty,
                                items = xDoc.Linie.Cast<dok_line>()
                            .Select(a => new Item()
                            {
                                ean = a.EAN,
                                name = a.Nazwa,
                                price_brutto = a.CenaBrutto,
                                price_netto = a.CenaNetto,
                                quantity = a.Ilosc,
                                sku = a.Symbol,
                                tax_rate = a.VatW,
                                unit = a.Jms
                            }).ToArray()
                            };
                            Invoices.Add(inv);
                        }
                        else if (Do == null)
                        {
                            var json = JsonConvert.SerializeObject(xDoc);
                            evLog.Add(new EventLogHelper()
                            {
                                ShopId = IdUstawienie,
                                ErrMsg = string.Format("W zamówieniu *{0}* brakuje produktów. {1}{2}", xDoc.Numer, Environment.NewLine, json),
                                SKU = string.Empty,
                                StackTrace = string.Empty,
                                Type = EventType.Warning,
                            });
                        }
                    }
                }
                // Returns are fetched once after all status passes, so the handler still holds the
                // last status set in the loop. Invoices built from orders have correcting_data
                // false, so the duplicate check can only match returns added earlier in this loop.
                if (d.WithCorrecting)
                {
                    var zwrot = oZam.GetReturns();
                    foreach (var z in zwrot)
                    {
                        if (z != null && z.items != null && z.items.Count() > 0)
                        {
                            var oInv = Invoices
                                    .Where(a => a.invoice_id == z.order_id && a.correcting_data)
                                    .FirstOrDefault();
                            if (oInv == null)
                            {
                                Invoices.Add(z);
                            }
                        }
                    }
                }
            }
            else
            {
                // Without building from orders, the handler's invoices for each status are
                // appended as they come, with no duplicate check across statuses.
                foreach (int status in d.Status)
                {
                    oZam.Wejscie.Zam.Status = status.ToString();
                    Invoices.AddRange(oZam.GetInvoice());
                }
            }
            // Final merge as in GetReturns. After a from-orders run, the handler's log holds only
            // the last pass, which was already copied into evLog if that pass succeeded.
            if (oZam.evLog != null && oZam.evLog.Count() > 0)
            {
                foreach (var z in oZam.evLog.Where(x => x.Type != EventType.Information))
                    ErrMsg += z.ErrMsg;
                if (evLog != null)
                {
                    if (oZam.evLog != null)
                    {
                        if (oZam.evLog.Count > 0)
                        {
                            evLog.AddRange(oZam.evLog);
                        }
                    }
                }
            }
            return Invoices;
        }

        /// <summary>
        /// Builds receipts (Order objects) in one of two ways. With ReceiptsfromOrders set, orders
        /// are downloaded per status and converted here. Otherwise the handler's GetReceipts runs
        /// once per status. Order options are copied much as in GetInvoice, with GetPurchasePrice
        /// and ReceiptCurrencyFromOrder added.
        /// </summary>
        public List<Order> GetReceipt(Dane d, List<ERPOrders> ErpOrders)
        {
            var Orders = new List<Order>();
            ErrMsg = string.Empty;
            var oZam = Fabryka.WybierzZamowienia(oLog.Webserwis);
            oZam.ErpOrders = ErpOrders;
            oZam.Wejscie.Aplikacja = oLog.Aplikacja;
            oZam.Wejscie.Login = oLog.Login;
            oZam.Wejscie.Pwd = oLog.Pwd;
            oZam.Wejscie.Url = oLog.Url;
            oZam.Wejscie.Magazyn2 = oLog.Magazyn2;
            oZam.Wejscie.AuthBasic = oLog.BasicAuth;
            oZam.Wejscie.LoginBasic = oLog.BasicLogin;
            oZam.Wejscie.PwdBasic = oLog.BasicPwd;
            oZam.Wejscie.Client_id = oLog.ClientID;
            oZam.Wejscie.Client_secret = oLog.ClientSecret;
            oZam.Wejscie.Zrodlo = oLog.Zrodlo;
            oZam.Wejscie.Sandbox = oLog.Sandbox;
            oZam.Wejscie.Zam.PresentmentCurrency = d.PresentmentCurrency;
            oZam.Wejscie.Zam.Data = d.Data;
            oZam.Wejscie.Zam.ReceiptCurrencyFromOrder = d.ReceiptCurrencyFromOrder;
            oZam.Wejscie.Zam.OneOrderIDs = d.OneOrderIDs;
            oZam.Wejscie.Zam.OrderSourceId = d.OrderSourceId;
            oZam.Wejscie.Zam.Series = d.Series;
            // Unlike GetInvoice, a single-order receipt request keeps the caller's status list, so
            // every chosen status is queried. Only the order-numbers and listed-webserwis cases
            // replace d.Status with [0].
            if (d.OneOrder && d.OneOrderID != null)
            {
                oZam.Wejscie.Zam.OneOrder = true;
                oZam.Wejscie.Zam.OneOrderID = d.OneOrderID;
            }
            else if (d.OrderNumbers.Count > 0)
            {
                d.Status = new List<int>() { 0 };
                oZam.Wejscie.Zam.OrderNumbers = d.OrderNumbers;
            }
            else
            {
                if (!d.ReceiptsfromOrders)
                {
                    if (oLog.Webserwis == "BaseLinker (Magazyn)" || oLog.Webserwis == "BaseLinker" || oLog.Webserwis == "Sellasist")
                    {
                        d.Status = new List<int>() { 0 };
                    }
                }
                oZam.Wejscie.Zam.OneOrder = false;
                oZam.Wejscie.Zam.OneOrderID = null;
            }
            oZam.Wejscie.Zam.OrderPaymentsHistory = d.OrderPaymentsHistory;
            oZam.Wejscie.Zam.OrderAdditionalPaymentFields = d.OrderAdditionalPaymentFields;
            oZam.Wejscie.Zam.OrderTransactionData = d.OrderTransactionData;
            oZam.Wejscie.Zam.GetPurchasePrice = d.GetPurchasePrice;
            // Same clamp: a value of 0 or below is sent as 1.
            oZam.Wejscie.Zam.ZamowieniaZPrzed = d.ZamowieniaZPrzed <= 0 ? 1 : d.ZamowieniaZPrzed;
            oZam.Wejscie.Zam.SeparatorAtrybutu = d.SeparatorAtrybutu;
            oZam.Wejscie.Zam.Wyroznik = d.Wyroznik;
            oZam.Wejscie.Zam.KrajDoAmazonPodWyroznikRedCart = d.KrajDoAmazonPodWyroznikRedCart;
            oZam.Wejscie.Zam.ExpAtrybut = d.ExpAtrybuty;
            oZam.Wejscie.Zam.SymbolToId = d.SymbolToId;
            oZam.Wejscie.Zam.DostawaZero = d.DostawaZero;
            oZam.Wejscie.Zam.CheckERPNumber = d.CheckERPNumber;
            oZam.Wejscie.Zam.OrderPrefix = d.OrderPrefix;
            oZam.Wejscie.Zam.TranslacjaJednostekMiar = d.TranslacjaJednostekMiar;
            oZam.Wejscie.Zam.RozbijSkladniki = d.RozbijSkladniki;
            oZam.Wejscie.Zam.SzukajPoEAN = d.SzukajPoEAN;
            oZam.Wejscie.Zam.OnlyPaid = d.OnlyPaid;
            oZam.Wejscie.Zam.OrderAddShipnameToPaymentIfIsCOD = d.OrderAddShipnameToPaymentIfIsCOD;
            oZam.Wejscie.Opcje = new Eksport.Interface.Produkt.Options()
            {
                SymbolFK = d.czySymbolFK
            };
            oZam.Wejscie.ConnStrEmo = ConnStrEmo;
            oZam.Wejscie.IdUstawienia = IdUstawienie;
            oZam.Wejscie.CzasPostoju = CzasPostoju;
            oZam.Wejscie.MagazynId = oLog.MagazynId;
            oZam.Wejscie.KodAutoryzacji = oLog.KodAutoryzacji;
            oZam.Wejscie.TokenDate = checkPol2Web.SetTokenDate(oLog.TokenDate);
            oZam.Wejscie.Webserwis = oLog.Webserwis;
            oZam.Wejscie.DebugMode = oLog.DebugMode;
            if (d.ReceiptsfromOrders)
            {
                // Each status runs the same pass as in GetInvoice: set status and SKUStatus, reset
                // the handler log, call Pobierz and skip the status on failure.
                foreach (var status in d.Status)
                {
                    oZam.Wejscie.Zam.Status = status.ToString();
                    var oSKUStatus = SKUStatuses
                        .Where(a => a.Id == status)
                        .FirstOrDefault();
                    if (oSKUStatus != null)
                    {
                        oZam.Wejscie.Zam.StatusSKU = oSKUStatus;
                    }
                    else
                    {
                        oZam.Wejscie.Zam.StatusSKU = new SKUStatus()
                        {
                            Id = 0,
                            SKU = string.Empty
                        };
                    }
                    oZam.evLog = new List<EventLogHelper>();
                    bool ret = oZam.Pobierz();
                    if (!ret)
                    {
                        foreach (var z in oZam.evLog)
                            ErrMsg += z.ErrMsg + Environment.NewLine;
                        continue;
                    }
                    else
                    {
                        if (evLog != null)
                        {
                            if (oZam.evLog != null)
                            {
                                if (oZam.evLog.Count > 0)
                                {
                                    evLog.AddRange(oZam.evLog);
                                }
                            }
                        }
                    }          
                    // The downloaded documents of this pass are cleaned and converted one by one;
                    // EAN cleaning works as in GetInvoice.
                    foreach (dok xDoc in oZam.Wyjscie.ListaZam.Dokumenty)
                    {
                        int prod= 0;                        
                        prod = xDoc.Linie.Count;
                        if (d.CheckValidEAN)
                        {
                            foreach (dok_line line in xDoc.Linie.Cast<dok_line>())
                            {
                                if (string.IsNullOrWhiteSpace(line.EAN) || !ean.IsValidEan(line.EAN))
                                {
                                    line.EAN = string.Empty;
                                }
                                if (line.Cechy.Count > 0)
                                {
                                    foreach (dok_cecha cecha in line.Cechy.Cast<dok_cecha>())
                                    {
                                        if (string.IsNullOrWhiteSpace(cecha.EAN) || !ean.IsValidEan(cecha.EAN))
                                        {
                                            cecha.EAN = string.Empty;
                                        }
                                    }
                                }
                            }
                        }
                        // Duplicates across statuses are matched on receipt_id, which is set from
                        // the order Id, so each order yields at most one receipt.
                        var Do = Orders.Where(a => a.receipt_id == xDoc.Id).FirstOrDefault();
                        if (Do == null && prod > 0 && xDoc.Linie != null)
                        {
                            DateTime nowa = DateTime.Now;
                            DateTime.TryParse(xDoc.DataRz, out nowa);
                            // An order marked as an invoice ("faktura", any case, trimmed) is not
                            // turned into a receipt and is logged as a warning instead. A
                            // blank or null Dok_Dokument is not treated as an invoice marker.
                            if (string.IsNullOrWhiteSpace(xDoc.Dok_Dokument) || xDoc.Dok_Dokument.ToLower().Trim() != "faktura")
                            {
                                // Address data again comes from the first address of Typ "2". Its
                                // street, city and name are trimmed before use.
                                var andr = xDoc.Adresy.Cast<adres>().Where(x => x.Typ == "2").FirstOrDefault();
                                // Lines with a net price of 0 or less are left out. Lines with net
                                // prices 10, 0 and 5 give a products array of length 2, and the
                                // loop below uses the same filter so it fills exactly those slots.
                                var products = xDoc.Linie.Cast<dok_line>().Where(x => x.CenaNetto > 0);
                                Order doc = new Order()
                                {
                                    currency = xDoc.Waluta,
                                    OrderEmo = xDoc,                                    
                                    invoice_address = andr.Ulica.Trim(),
                                    invoice_city = andr.Miasto.Trim(),
                                    invoice_company = string.IsNullOrWhiteSpace(andr.NIP) || andr.NIP.Length == 1 ? $"{andr.Imie.Trim()} {andr.Nazwisko.Trim()}" : andr.Nazwa.Trim(),
                                    invoice_country = !string.IsNullOrEmpty(andr.Kraj) ? andr.Kraj.Trim() : "PL", 
                                    invoice_fullname = andr.Nazwa.Trim(),
                                    invoice_nip = !string.IsNullOrEmpty(andr.NIP) ? andr.NIP.Trim() : string.Empty,
                                    invoice_postcode = andr.Kod,
                                    receipt_full_nr = xDoc.Id.ToString(),
                                    receipt_id = (int)xDoc.Id,
                                    products = new Product[products.Count()],
                                    order_id = (int)xDoc.Id,
                                    ErpId = 0,
                                    date_add = bralaVik.Helpers.DateTimeHelper.DateTimeToUnixTimestamp(nowa),
                                    payment_method = xDoc.PlatnoscTekst,
                                };
                                // For this one webserwis the receipt number shown is the order
                                // Numer; all others keep the order Id as text.
                                if (oLog.Webserwis == "Apilo")
                                {
                                    doc.receipt_full_nr = xDoc.Numer;
                                }                                
                                int i = 0;                                
                                foreach (dok_line product in xDoc.Linie.Cast<dok_line>().Where(x => x.CenaNetto > 0))
                                {
                                    // tax_rate is VatW times 100 here, so a VatW of 0.23 gives 23,
                                    // whereas invoices built from orders carry VatW unscaled.
                                    // Purchase or net prices are not copied to receipt products.
                                    doc.products[i] = new Product()
                                    {
                                        ean = product.EAN,
                                        name = product.Nazwa,
                                        price_brutto = product.CenaBrutto,
                                        quantity = product.Ilosc,
                                        sku = product.Symbol,
                                        tax_rate = product.VatW * 100,
                                        unit = product.Jms
                                    };
                                    i++;
                                }
                                Orders.Add(doc);
                            }
                            else
                            {
                                evLog.Add(new EventLogHelper()
                                {
                                    ShopId = IdUstawienie,
                                    ErrMsg = $"Zamówienie *{xDoc.Numer}* ma zaznaczony znacznik \"Faktura\" i nie może zostać dodane jako paragon.",
                                    SKU = string.Empty,
                                    StackTrace = string.Empty,
                                    Type = EventType.Warning,
                                });
                            }

                        }
                        else if (Do == null)
                        {
                            var json = JsonConvert.SerializeObject(xDoc);
                            evLog.Add(new EventLogHelper()
                            {
                                ShopId = IdUstawienie,
                                ErrMsg = string.Format("W zamówieniu *{0}* brakuje produktów. {1}{2}", xDoc.Numer, Environment.NewLine, json),
                                SKU = string.Empty,
                                StackTrace = string.Empty,
                                Type = EventType.Warning,
                            });
                        }
                    }
                }
            }
            else
            {
                // Without building from orders, receipts from the handler are appended per status
                // with no duplicate check.
                foreach (int status in d.Status)
                {
                    oZam.Wejscie.Zam.Status = status.ToString();
                    Orders.AddRange(oZam.GetReceipts());
                }
            }
            // Like the other methods, this appends the shop layer's log to evLog, so warnings
            // added in the loop above are kept. Receipts built from orders have already added
            // each pass's log in the loop, so it is not added twice.
            if (evLog != null && !d.ReceiptsfromOrders)
            {
                if (oZam.evLog != null)
                {
                    if (oZam.evLog.Count > 0)
                    {
                        evLog.AddRange(oZam.evLog);
                    }
                }
            }
            return Orders;
        }


        /// <summary>
        /// Returns a new list holding only the cache entries flagged IsUpdated. Before any
        /// ungrouped Wyslij it is empty; after a grouped Wyslij it still reflects the previous
        /// ungrouped run.
        /// </summary>
        public List<DictionaryShop> UpdateCache()
        {
            return updateCache.Where(a => a.IsUpdated).ToList();
        }

        /// <summary>
        /// Downloads orders for every chosen status and returns them as dok documents after
        /// optional cleaning, anonymizing, transliteration, de-duplication and grouping.
        /// CurrentOrders and ErpOrders are handed to the handler for its own use while downloading.
        /// </summary>
        public List<dok> Wyslij(Dane d, List<Data.zamowienia> CurrentOrders, List<ERPOrders> ErpOrders)
        {
            var Orders = new List<dok>();
            ErrMsg = string.Empty;
            var oZam = Fabryka.WybierzZamowienia(oLog.Webserwis);
            oZam.CurrentOrders = CurrentOrders;
            oZam.ErpOrders = ErpOrders;
            oZam.Wejscie.Aplikacja = oLog.Aplikacja;
            oZam.Wejscie.Login = oLog.Login;
            oZam.Wejscie.Pwd = oLog.Pwd;
            oZam.Wejscie.Url = oLog.Url;
            oZam.Wejscie.Magazyn2 = oLog.Magazyn2;
            oZam.Wejscie.AuthBasic = oLog.BasicAuth;
            oZam.Wejscie.LoginBasic = oLog.BasicLogin;
            oZam.Wejscie.PwdBasic = oLog.BasicPwd;
            oZam.Wejscie.Client_id = oLog.ClientID;
            oZam.Wejscie.Client_secret = oLog.ClientSecret;
            oZam.Wejscie.Sandbox = oLog.Sandbox;
            oZam.Wejscie.Zrodlo = oLog.Zrodlo;
            oZam.Wejscie.Zam.PresentmentCurrency = d.PresentmentCurrency;
            // The caller's cache list is passed to the handler, and the handler's list is read
            // back into updateCache at the end of an ungrouped run.
            oZam.Wejscie.Zam.CacheFromERP = d.CacheFromERP;
            oZam.Wejscie.Zam.PriceProductForShop = d.PriceProductForShop;
            oZam.Wejscie.Zam.PriceProductForShopNet = d.PriceProductForShopNet;            
            oZam.Wejscie.Zam.OrderTransactionData = d.OrderTransactionData;
            oZam.Wejscie.Zam.Data = d.Data;
            oZam.Wejscie.Zam.EnableUrlEncode = d.EnableUrlEncode;
            oZam.Wejscie.Zam.OneOrderIDs = d.OneOrderIDs;
            oZam.Wejscie.Zam.UOM2Option = d.UOM2Option;
            oZam.Wejscie.Zam.Sources = d.Sources;
            oZam.Wejscie.Zam.GroupByMail = d.GroupByMail;
            oZam.Wejscie.Zam.Name2Description = d.Name2Description;
            oZam.Wejscie.Zam.DownloadAllPackage = d.DownloadAllPackage;
            oZam.Wejscie.Zam.OtherSKU = d.OtherSKU;
            oZam.Wejscie.Zam.Attribut2Uwaga = d.Attribut2Uwaga;
            oZam.Wejscie.Zam.OtherJM = d.OtherJM;
            oZam.Wejscie.Zam.SKUforSylisus = d.SKUforRenrerix;
            oZam.Wejscie.Zam.OrderAddShipnameToPaymentIfIsCOD = d.OrderAddShipnameToPaymentIfIsCOD;
            // A non-empty OneOrderIDs list or, failing that, a non-empty OrderNumbers list reduces
            // the run to a single status-0 pass. OrderNumbers reaches the handler only when
            // OneOrderIDs is empty.
            if (d.OneOrderIDs != null && d.OneOrderIDs.Count > 0)
            {
                d.Status = new List<int>() { 0 };
            }
            else if (d.OrderNumbers.Count > 0)
            {
                d.Status = new List<int>() { 0 };
                oZam.Wejscie.Zam.OrderNumbers = d.OrderNumbers;
            }
            // This check runs separately from the one above, so a single OneOrderID also forces
            // status [0]. In every other case the handler's single-order flags are cleared.
            if (d.OneOrder && d.OneOrderID != null)
            {
                oZam.Wejscie.Zam.OneOrder = true;
                oZam.Wejscie.Zam.OneOrderID = d.OneOrderID;
                d.Status = new List<int>() { 0 };
            }
            else
            {
                oZam.Wejscie.Zam.OneOrder = false;
                oZam.Wejscie.Zam.OneOrderID = null;
            }
            oZam.Wejscie.Zam.KompletPlus = d.KompletPlus;
            oZam.Wejscie.Zam.KompletGrosz = d.KompletGrosz;
            oZam.Wejscie.Zam.KompletZaZero = d.KompletZaZero;
            oZam.Wejscie.Zam.OrderSourceId = d.OrderSourceId;
            oZam.Wejscie.Zam.ZamDataRealizacji = d.ZamDataRealizacji;
            oZam.Wejscie.Zam.GetPurchasePrice = d.GetPurchasePrice;
            oZam.Wejscie.Zam.SetPurchasePrice = d.SetPurchasePrice;
            oZam.Wejscie.Zam.OrderPaymentsHistory = d.OrderPaymentsHistory;
            oZam.Wejscie.Zam.OrderAdditionalPaymentFields = d.OrderAdditionalPaymentFields;
            oZam.Wejscie.Zam.PaymentAsPaymentWithDeliveryMethod= d.PaymentAsPaymentWithDeliveryMethod;
            oZam.Wejscie.Zam.ZamowieniaZPrzed = d.ZamowieniaZPrzed <= 0 ? 1 : d.ZamowieniaZPrzed;
            oZam.Wejscie.Zam.SeparatorAtrybutu = d.SeparatorAtrybutu;
            oZam.Wejscie.Zam.ShopNumber = d.ShopNumber;
            oZam.Wejscie.Zam.AlwaysOrderId = d.AlwaysOrderId;
            oZam.Wejscie.Zam.SelectedOrderSource = d.SelectedOrderSource;
            oZam.Wejscie.Zam.Wyroznik = d.Wyroznik;
            oZam.Wejscie.Zam.AddDeliveryTimeandProducer = d.AddDeliveryTimeandProducer;
            oZam.Wejscie.Zam.SellyPersonalComment = d.SellyPersonalComment;
            oZam.Wejscie.Zam.Attribut2Description = d.Attribut2Description;
            oZam.Wejscie.Zam.KrajDoAmazonPodWyroznikRedCart = d.KrajDoAmazonPodWyroznikRedCart;
            oZam.Wejscie.Zam.ExpAtrybut = d.ExpAtrybuty;
            oZam.Wejscie.Zam.SymbolToId = d.SymbolToId;
            oZam.Wejscie.Zam.DostawaZero = d.DostawaZero;
            oZam.Wejscie.Zam.CheckERPNumber = d.CheckERPNumber;
            oZam.Wejscie.Zam.OrderPrefix = d.OrderPrefix;
            oZam.Wejscie.Zam.TranslacjaJednostekMiar = d.TranslacjaJednostekMiar;
            oZam.Wejscie.Zam.RozbijSkladniki = d.RozbijSkladniki;
            oZam.Wejscie.Zam.SzukajPoEAN = d.SzukajPoEAN;
            oZam.Wejscie.Zam.LastId = d.LastId;
            oZam.Wejscie.Zam.ZamLastId = d.ZamLastId;
            oZam.Wejscie.Zam.VATDostawa = d.VATDostawa; 
            oZam.Wejscie.Zam.SkipDiscount = d.SkipDiscount;
            oZam.Wejscie.Zam.CzyZamienicNIPNaPusty = d.CzyZamienicNIPNaPusty;
            oZam.Wejscie.Zam.AddPlatnik = d.AddPlatnik;
            // Opcje is replaced here. NowyAlgorymtPobieraniaProduktow is set after this
            // replacement so that it lands on the new object.
            oZam.Wejscie.Opcje = new Eksport.Interface.Produkt.Options()
            {
                SymbolFK = d.czySymbolFK
            };
            oZam.Wejscie.ConnStrEmo = ConnStrEmo;
            // Unlike the other operations, the stop time comes from the loaded settings rather
            // than from the CzasPostoju property.
            oZam.Wejscie.CzasPostoju = oLog.CzasPostoju;
            oZam.Wejscie.IdUstawienia = IdUstawienie;
            oZam.Wejscie.Opcje.NowyAlgorymtPobieraniaProduktow = d.isNewMethodDownloadProducts;
            oZam.Wejscie.MagazynId = oLog.MagazynId;
            oZam.Wejscie.KodAutoryzacji = oLog.KodAutoryzacji;
            oZam.Wejscie.TokenDate = checkPol2Web.SetTokenDate(oLog.TokenDate);
            oZam.Wejscie.Webserwis = oLog.Webserwis;
            oZam.Wejscie.DebugMode = oLog.DebugMode;
            oZam.Wejscie.Zam.VoucherToAdditionalFields = d.VoucherToAdditionalFields;
            oZam.Wejscie.Zam.AdditionalFeesToOrderLines = d.AdiditionalFeesToOrderLines;
            // Status 0 is dropped when other statuses are also chosen, and this changes the
            // caller's list itself. [0, 3, 5] becomes [3, 5], while [0] alone stays [0] and still
            // runs one pass.
            List<int> Status = d.Status;
            if (Status.Count() > 1 && d.Status.Contains(0))
            {
                d.Status.Remove(0);
                Status = d.Status;
            }
            // Each status runs one download pass: set status and SKUStatus, reset the handler log,
            // call Pobierz, and on failure add its messages to ErrMsg and move on to the next
            // status.
            foreach (int status in Status)
            {
                oZam.Wejscie.Zam.Status = status.ToString();
                var oSKUStatus = SKUStatuses
                    .Where(a => a.Id == status)
                   .FirstOrDefault();
                if (oSKUStatus != null)
                {
                    oZam.Wejscie.Zam.StatusSKU = oSKUStatus;
                }
                else
                {
                    oZam.Wejscie.Zam.StatusSKU = new SKUStatus()
                    {
                        Id = 0,
                        SKU = string.Empty
                    };
                }
                oZam.evLog = new List<EventLogHelper>();
                bool ret = oZam.Pobierz();
                if (!ret)
                {
                    foreach (var z in oZam.evLog)
                        ErrMsg += z.ErrMsg + Environment.NewLine;
                    continue;
                }
                else
                {
                    if (evLog != null)
                    {
                        if (oZam.evLog != null)
                        {
                            if (oZam.evLog.Count > 0)
                            {
                                evLog.AddRange(oZam.evLog);
                            }
                        }
                    }
                }
                // Every downloaded document first goes through OrderAddressSanitizer.Sanitize, so
                // the steps below work on the sanitized addresses.
                foreach (dok xDoc in oZam.Wyjscie.ListaZam.Dokumenty)
                {
                    OrderAddressSanitizer.Sanitize(xDoc);
                    int prod = 0;                    
                    prod = xDoc.Linie.Count;
                    // When attributes are not exported, each line with an empty Symbol takes the
                    // Symbol of its Cechy. With several Cechy the last one wins, so symbols "A"
                    // then "B" leave "B".
                    if (!d.ExpAtrybuty)
                    {
                        if (xDoc.Linie.Cast<dok_line>().Where(a => a.Symbol == string.Empty).Where(a => a.Cechy != null)
                                .SelectMany(a => a.Cechy.Cast<dok_cecha>()).Count() > 0)
                        {
                            foreach (dok_line lin in xDoc.Linie.Cast<dok_line>().Where(a => a.Symbol == string.Empty))
                            {
                                if (lin.Cechy != null)
                                {
                                    foreach (dok_cecha ce in lin.Cechy.Cast<dok_cecha>())
                                    {
                                        lin.Symbol = ce.Symbol;
                                    }
                                }
                            }
                        }
                    }
                    // Anonymizing is seeded from the AnonymizerSeed app setting. The order e-mail
                    // is replaced first, so Uzytkownik.User below receives the anonymized address.
                    if (d.IsAnonymizer)
                    {
                        var andr = xDoc.Adresy.Cast<adres>().Where(a => a.Typ == "2").ToList();
                        if (andr != null)
                        {
                            xDoc.F_Mail = AddressAnonymizer.AnonymizeEmail(xDoc.F_Mail, System.Configuration.ConfigurationManager.AppSettings["AnonymizerSeed"]);
                            foreach (var x in andr)
                            {                                
                                AddressAnonymizer.AnonymizeInPlace(x, System.Configuration.ConfigurationManager.AppSettings["AnonymizerSeed"]);
                                // After each address is anonymized, its Company flag decides the
                                // order's buyer fields. A company keeps its name and NIP; a person
                                // gets "Imie Nazwisko" and an empty NIP.
                                if (x.Company)
                                {
                                    xDoc.F_Nazwa = x.Nazwa;
                                    xDoc.F_NIP = x.NIP;
                                }
                                else
                                {
                                    xDoc.F_Nazwa = $"{x.Imie} {x.Nazwisko}";
                                    xDoc.F_NIP = string.Empty;
                                }
                                if (x.Typ == "2")
                                {
                                    xDoc.F_Telefon = x.Telefon;
                                    xDoc.Uzytkownik.Nazwisko = x.Nazwisko;
                                    xDoc.Uzytkownik.Imie = x.Imie;
                                    xDoc.Uzytkownik.User = xDoc.F_Mail;
                                }
                                else if (x.Typ == "3")
                                {
                                    xDoc.F_Telefon2 = x.Telefon;
                                }
                            }
                        }
                    }
                    // Same EAN cleaning as in GetInvoice: blank or invalid codes on lines and
                    // Cechy are set to empty.
                    if (d.CheckValidEAN)
                    {
                        foreach (dok_line line in xDoc.Linie.Cast<dok_line>())
                        {
                            if (string.IsNullOrWhiteSpace(line.EAN) || !ean.IsValidEan(line.EAN))
                            {
                                line.EAN = string.Empty;
                            }
                            if (line.Cechy.Count > 0)
                            {
                                foreach (dok_cecha cecha in line.Cechy.Cast<dok_cecha>())
                                {
                                    if (string.IsNullOrWhiteSpace(cecha.EAN) || !ean.IsValidEan(cecha.EAN))
                                    {
                                        cecha.EAN = string.Empty;
                                    }
                                }
                            }
                        }
                    }
                    // Picks a language code for transliteration from the first address of Typ "2".
                    // A known country name or code is tried first; for example, Kraj "UKR" gives
                    // "ua". When no country matches, the script found in the address decides.
                    if (d.ChangeOrdersDataToEnglishChars)
                    {
                        string languageShort = string.Empty;
                        if (xDoc.Adresy != null && xDoc.Adresy.Count>0)
                        {
                            var dlAD = xDoc.Adresy.Cast<adres>().Where(a => a.Typ == "2").FirstOrDefault();
                            if (dlAD != null)
                            {
                                if (dlAD.Kraj.ToLower() == "bgr" || dlAD.Kraj.ToLower()=="bg" || dlAD.Kraj.ToLower() == "bułgaria" || dlAD.Kraj.ToLower() == "bulgaria")
                                {
                                    languageShort = "bg";
                                }
                                else if (dlAD.Kraj.ToLower() == "grecja" || dlAD.Kraj.ToLower() == "greece" || dlAD.Kraj.ToLower() == "gr" || dlAD.Kraj.ToLower() == "grc")
                                {
                                    languageShort = "gr";
                                }
                                else if (dlAD.Kraj.ToLower() == "rosja" || dlAD.Kraj.ToLower() == "russia" || dlAD.Kraj.ToLower() == "ru" || dlAD.Kraj.ToLower() == "rus")
                                {
                                    languageShort = "ru";
                                }
                                else if (dlAD.Kraj.ToLower() == "ukraina" || dlAD.Kraj.ToLower() == "ukraine" || dlAD.Kraj.ToLower() == "ua" || dlAD.Kraj.ToLower() == "ukr")
                                {
                                    languageShort = "ua";
                                }
                                // The script tests run in a fixed order: Ukrainian, Russian,
                                // Bulgarian, then any Cyrillic as "cy", then Greek. The more
                                // specific alphabets are therefore checked before the general
                                // Cyrillic one. A Latin-only address leaves the code empty, and
                                // TranslateToEnglish is still called with it.
                                if (string.IsNullOrEmpty(languageShort))
                                {
                                    if (dlAD.ContainsUkrainianCyrillicInObject())
                                    {
                                        languageShort = "ua";
                                    }
                                    else if (dlAD.ContainsRussianCyrillicInObject())
                                    {
                                        languageShort = "ru";
                                    }
                                    else if (dlAD.ContainsBulgarianCyrillicInObject())
                                    {
                                        languageShort = "bg";
                                    }
                                    else if (dlAD.ContainsCyrillicInObject())
                                    {
                                        languageShort = "cy";
                                    }
                                    else if (dlAD.ContainsGreekInObject())
                                    {
                                        languageShort = "gr";
                                    }
                                }
                                xDoc.TranslateToEnglish(languageShort);
                            }

                        }                        
                    }
                    // A document whose Id is already in the result is not added again; only a new
                    // document with at least one line is added.
                    var Do = Orders.Where(a => a.Id == xDoc.Id).FirstOrDefault();
                    if (Do == null && prod > 0 && xDoc.Linie != null)
                    {
                        Orders.Add(xDoc);
                    }
                    else if(Do!=null && d.Sklep_OnlyOrder)
                    {
                        if (oLog.Webserwis == "Ebexo")
                        {
                            var nLines = new List<dok_line>();
                            nLines.AddRange(xDoc.Linie.Cast<dok_line>());
                            var oLines = new List<dok_line>();
                            oLines.AddRange(Do.Linie.Cast<dok_line>());
                            foreach (var nLine in nLines)
                            {
                                var oLine = oLines.Where(a => a.Symbol == nLine.Symbol).FirstOrDefault();
                                if (oLine == null)
                                {
                                    Do.Linie.Add(nLine);
                                    Do.Suma += nLine.CenaBrutto * nLine.Ilosc;
                                }
                            }
                        }
                    }
                    else if (Do == null)
                    {
                        var json = JsonConvert.SerializeObject(xDoc);
                        evLog.Add(new EventLogHelper()
                        {
                            ShopId = IdUstawienie,
                            ErrMsg = string.Format("W zamówieniu *{0}* brakuje produktów. {1}{2}", xDoc.Numer, Environment.NewLine, json),
                            SKU = string.Empty,
                            StackTrace = string.Empty,
                            Type = EventType.Warning,
                        });
                    }
                }
            }
            // Orders sharing F_Mail, DataRealizacji and Waluta merge into the first order of their
            // group. That order collects every member's Id, Numer and GUID in ManyOrders, and a
            // group of one is returned unchanged. This path returns without updating updateCache.
            if (d.GroupByMailAndDeliveryTime)
            {
                var test = Orders.GroupBy(a => new { a.F_Mail, a.DataRealizacji, a.Waluta }).ToList();
                List<dok> doks = new List<dok>();
                foreach (var key in test)
                {
                    // Filtering Orders by the three key values selects the same members as the
                    // group itself, in list order, so baseO is the earliest of them.
                    var sOrders = Orders.Where(a => a.F_Mail == key.Key.F_Mail && a.DataRealizacji == key.Key.DataRealizacji && a.Waluta == key.Key.Waluta).ToList();                    
                    var baseO = sOrders.FirstOrDefault();
                    if (baseO != null)
                    {
                        if(sOrders.Count > 1)
                        {
                            baseO.ManyOrders.Add(new dok.GroupNumber()
                            {
                                ID = baseO.Id,
                                Number = baseO.Numer,
                                GUID= baseO.GUID
                            });
                            // The base order is taken out of the members to merge, and its lines
                            // are copied before Linie is cleared. The merged set is then added
                            // back once at the end.
                            sOrders.Remove(baseO);
                            var lines = new List<dok_line>();
                            lines.AddRange(baseO.Linie.Cast<dok_line>());
                            baseO.Linie.Clear();                            
                            foreach (var order in sOrders)
                            {
                                baseO.ManyOrders.Add(new dok.GroupNumber()
                                {
                                    ID = order.Id,
                                    Number = order.Numer,
                                    GUID = order.GUID
                                });
                                foreach (dok_line line in order.Linie)
                                {
                                    // Lines merge when both Symbol and gross price match, and the
                                    // quantity is added to the existing line object. Base line A
                                    // at 2 x 10.00 plus another order's A at 3 x 10.00 gives one
                                    // line of 5; A at 12.00 stays a separate line with Origin set
                                    // to that order's Id.
                                    var ex = lines.Where(a => a.Symbol == line.Symbol && a.CenaBrutto == line.CenaBrutto).FirstOrDefault();
                                    if (ex != null)
                                    {
                                        ex.Ilosc += line.Ilosc;
                                    }
                                    else
                                    {
                                        line.Origin = order.Id;
                                        lines.Add(line);
                                    }
                                }
                            }
                            // Suma is recalculated from the merged lines and replaces the base
                            // order's own total, so 5 x 10.00 plus 1 x 12.00 gives 62.00.
                            baseO.Suma = lines.Sum(a => a.CenaBrutto * a.Ilosc);
                            baseO.Linie.AddRange(lines.ToArray());
                            doks.Add(baseO);
                        }
                        else
                        {
                            doks.Add(baseO);
                        }
                    }
                }
                return doks;
            }
            else
            {
                // Only the ungrouped path passes the handler's ERP cache to UpdateCache.
                updateCache = oZam.Wejscie.Zam.CacheFromERP;
                return Orders;
            }
        }

        /// <summary>
        /// Option bag read by GetReturns, GetInvoice, GetReceipt and Wyslij. The download methods
        /// may change Status in place. Status has no default, so callers set it whenever a method
        /// will loop over it, while the lists that are only counted default to empty.
        /// </summary>
        public class Dane
        {
            public bool IsAnonymizer { get; set; }
            public bool AdiditionalFeesToOrderLines { get; set; }
            public bool UOM2Option { get; set; }
            public bool PresentmentCurrency { get; set; }
            public bool VoucherToAdditionalFields { get; set; }
            public bool OnlyReturns { get; set; }  
            public bool OrderTransactionData { get; set; }            
            public bool ReceiptCurrencyFromOrder { get; set; }
            public int PriceProductForShop { get; set; }
            public bool PriceProductForShopNet { get; set; }
            public int SeriesCorrecting { get; set; }
            public bool WithCorrecting { get; set; }
            public bool Zaliczkowe { get; set; }
            public bool DownloadInvoicesFromOrders { get; set; }
            public bool GroupByMail { get; set; }
            public bool GroupByMailAndDeliveryTime { get; set; }
            public bool AddDeliveryTimeandProducer { get; set; }
            public bool Sklep_OnlyOrder{ get; set; }
            public bool SellyPersonalComment { get; set; }
            public bool KompletGrosz { get; set; }
            public bool KompletZaZero { get; set; }
            public bool KompletPlus { get; set; }
            public bool EnableUrlEncode { get; set; }
            public bool AllInvoice { get; set; }
            public bool OrderSourceId { get; set; }
            public bool Attribut2Description { get; set; }
            public bool Attribut2Uwaga { get; set; }
            /// <summary>
            /// Passed to the handler by Wyslij and read back into updateCache afterwards.
            /// </summary>
            public List<DictionaryShop> CacheFromERP { get; set; } = new List<DictionaryShop>();
            public bool GetPurchasePrice { get; set; }
            public bool SetPurchasePrice { get; set; }
            public List<long> Downloaded { get; set; }
            public List<SourceShop> Sources { get; set; } = new List<SourceShop>();
            public bool OrderPaymentsHistory { get; set; }
            public bool OneOrder { get; set; }
            /// <summary>
            /// A single order is downloaded only when OneOrder is true and this is non-null; either
            /// one alone falls back to the status-based download.
            /// </summary>
            public int? OneOrderID { get; set; } = null;
            public List<int> OneOrderIDs { get; set; } = new List<int>();
            /// <summary>
            /// Every download method reads OrderNumbers.Count, so the empty default keeps that safe
            /// when no numbers are given.
            /// </summary>
            public List<string> OrderNumbers { get; set; } = new List<string>();
            public string OtherSKU { get; set; } = "0";
            public string OtherJM { get; set; } = "0";
            public int Series { get; set; }
            public bool ZamDataRealizacji { get; set; }
            /// <summary>
            /// Defaults to 1, and the methods raise any value below 1 to 1 before passing it on.
            /// </summary>
            public int ZamowieniaZPrzed { get; set; }
            public string SeparatorAtrybutu { get; set; }
            /// <summary>
            /// Statuses to download, one pass each. The methods may replace this list with [0] or
            /// remove 0 from it, and the caller sees that change.
            /// </summary>
            public List<int> Status { get; set; }
            public string Wyroznik { get; set; }
            public bool ShopNumber { get; set; }
            public string SelectedOrderSource { get; set; }
            public bool AlwaysOrderId { get; set; }
            public string OrderPrefix { get; set; } = string.Empty;
            public bool czySymbolFK { get; set; }
            public string OrderSuffix { get; set; } = string.Empty;
            public string Data { get; set; }
            public bool ExpAtrybuty { get; set; }
            public bool SymbolToId { get; set; }
            public bool DostawaZero { get; set; }
            public string ErpDB { get; set; }
            public int ProgramId { get; set; }
            public bool CheckERPNumber { get; set; }
            public bool CheckValidEAN { get; set; }
            public bool SKUforRenrerix { get; set; }
            public bool Name2Description { get; set; }
            public bool DownloadAllPackage { get; set; }
            public bool ChangeOrdersDataToEnglishChars { get; set; }            
            public bool TranslacjaJednostekMiar { get; set; }
            public bool RozbijSkladniki { get; set; }
            public bool KrajDoAmazonPodWyroznikRedCart { get; set; }
            public bool SzukajPoEAN { get; set; }
            public bool CzyZamienicNIPNaPusty { get; set; }            
            public bool OnlyInvoice { get; set; }
            public bool OnlyPaid { get; set; }
            public bool OrderAddShipnameToPaymentIfIsCOD { get; set; }
            public bool AddPlatnik { get; set; }
            public bool ZamLastId { get; set; }
            public long? LastId { get; set; }
            public bool VATDostawa { get; set; }
            public bool SkipDiscount { get; set; }
            public bool isNewMethodDownloadProducts { get; set; }
            public bool OrderAdditionalPaymentFields { get; set; }
            public bool ReceiptsfromOrders { get; set; }
            public bool PaymentAsPaymentWithDeliveryMethod { get; set; }

            /// <summary>
            /// Sets several defaults explicitly, including ZamowieniaZPrzed at 1 and LastId at 0
            /// rather than null. Options not named here keep the defaults of their types or the
            /// initializers above.
            /// </summary>
            public Dane()
            {
                ZamowieniaZPrzed = 1;                
                ProgramId = 0;
                czySymbolFK = false;
                SymbolToId = false;
                DostawaZero = false;
                CheckERPNumber = false;
                OrderPrefix = string.Empty;
                TranslacjaJednostekMiar = false;
                RozbijSkladniki = false;
                KrajDoAmazonPodWyroznikRedCart = false;
                SzukajPoEAN = false;
                ZamLastId = false;
                LastId = 0;
                VATDostawa = false;
                SkipDiscount = false;
                isNewMethodDownloadProducts= false;
                OnlyPaid = false;
                OnlyInvoice = false;
                OrderAdditionalPaymentFields = false;
                CzyZamienicNIPNaPusty = false;
            }
        }
    }
}
