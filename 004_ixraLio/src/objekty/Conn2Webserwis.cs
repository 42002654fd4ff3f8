/*
 * Logs in to a web service through an ILogin that Fabryka picks from the service type, then keeps
 * what the login returns. Callers fill the connection properties and call Wyslij. They then read
 * back the warehouse list in Magazyny, any renewed keys or tokens, the token date, ErrMsg on
 * failure and the entries gathered in evLog. Settings flow one way into the login's input object,
 * and changed values flow back into this object's properties, so the next call sends the tokens
 * from the last successful one.
 */
using ixraLio.Eksport;
using ixraLio.Eksport.Interface;
using ixraLio.Eksport.Interface.Login;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Security;

namespace ixraLio.objekty
{
    public class Conn2Webserwis
    {
        private string user = string.Empty;

        private string clientID = string.Empty;
        private string clientSecret = string.Empty;

        private string pwd = string.Empty;
        private string _webserwis = string.Empty;
        private string errMsg = string.Empty;
        private string typWebserwisu = string.Empty;
        private bool auth = false;
        private bool modRewrite = false;
        private string app = "";
        /// <summary>
        /// Store number passed to the login as StoreId and written as ShopId on every log entry
        /// this class adds; it starts at 1.
        /// </summary>
        private int storeid = 1;
        /// <summary>
        /// Set to true only by CheckIsDebug; while it is false, Wyslij leaves the certificate
        /// validation callback alone.
        /// </summary>
        private bool isDebugging = false;
        /// <summary>
        /// Grows with each Wyslij call, taking the login's own entries plus the ones added here;
        /// nothing in this class clears it.
        /// </summary>
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; } =
            new List<bralaVik.Helpers.New.EventLogHelper>();

        public string User { get => user; set => user = value; }
        public string LoginBasic { get; set; }
        public string ClientID { get => clientID; set => clientID = value; }
        public string ClientSecret { get => clientSecret; set => clientSecret = value; }
        public string Pwd { get => pwd; set => pwd = value; }
        public string PwdBasic { get; set; }
        public string ErrMsg { get => errMsg; }
        public string Webserwis { get => _webserwis; set => _webserwis = value; }
        public bool Auth { get => auth; set => auth = value; }
        public bool ModRewrite { get => modRewrite; set => modRewrite = value; }
        public bool AuthBasic { get; set; }
        public string TypWebserwisu { get => typWebserwisu; set => typWebserwisu = value; }
        public string App { get => app; set => app = value; }

        public int StoreId
        {
            get => storeid;
            set => storeid = value;
        }

        public List<Warehouse> Magazyny { get; set; }
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public string KodAutoryzacji { get; set; }
        public DateTime? TokenDate { get; set; }
        public int IdUstawienia { get; set; }
        public int TimeOut { get; set; }
        public bool Sandbox { get; set; }
        public bool SetKeys { get; set; }

        /// <summary>
        /// Because of Conditional("DEBUG"), calls to this method are compiled only in builds that
        /// define DEBUG.
        /// </summary>
        [Conditional("DEBUG")]
        private void CheckIsDebug()
        {
            isDebugging = true;
        }

        public bool Wyslij(string connStrEmo, bool ErrorCmd)
        {
            if (isDebugging)
            {
                // Adds a handler that accepts a server certificate only when SslPolicyErrors
                // reports no errors.
                ServicePointManager.ServerCertificateValidationCallback += (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
            }

            // The type string picks the concrete login implementation; every later step works only
            // through the ILogin interface.
            ILogin login = Fabryka.WybierzLogin(typWebserwisu);

            // Copies the connection settings into a fresh input object; TimeOut goes in as
            // CzasPostoju and the type string goes in as Webserwis.
            login.Wejscie = new input
            {
                Aplikacja = app,
                Login = user,
                Pwd = pwd,
                Url = _webserwis,
                StoreId = storeid,
                AuthBasic = AuthBasic,
                LoginBasic = LoginBasic,
                PwdBasic = PwdBasic,
                Client_id = ClientID,
                Client_secret = ClientSecret,
                KodAutoryzacji = KodAutoryzacji,
                TokenDate = TokenDate,
                CzasPostoju = TimeOut,
                Sandbox = Sandbox,
                ConnStrEmo = connStrEmo,
                Webserwis = typWebserwisu,
                AccessToken = AccessToken,
                RefreshToken = RefreshToken

            };
            // ModRewrite and IdUstawienia are assigned after the initializer but still before
            // Sprawdz runs.
            login.ModRewrite = modRewrite;
            login.Wejscie.IdUstawienia = IdUstawienia;
            // Sprawdz performs the login check; its log entries are appended right after, whether
            // it succeeded or not.
            bool zalogowany = login.Sprawdz();
            evLog.AddRange(login.evLog);
            // On failure this adds an ERROR entry, copies the login's message into ErrMsg and sets
            // Magazyny to an empty list. It then returns false without copying back keys, tokens
            // or the token date.
            if (!zalogowany)
            {
                evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                {
                    ShopId = storeid,
                    SKU = "Conn2Web",
                    ErrMsg = "Brak autoryzacji",
                    Type = bralaVik.Helpers.New.EventType.ERROR
                });
                errMsg = login.ErrMsg;
                this.Magazyny = new List<Warehouse>();
                return zalogowany;
            }
            // ErrorCmd only controls the extra INFORMATION entries; it does not change what is
            // copied back.
            if (ErrorCmd)
            {
                evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                {
                    ShopId = storeid,
                    SKU = "Conn2Web",
                    ErrMsg = "Autoryzacja",
                    Type = bralaVik.Helpers.New.EventType.INFORMATION
                });
            }
            // Warehouses the login already filled are reused; only an empty list triggers a
            // separate GetWarehouse call.
            if (login.Warehouses.Count > 0)
                Magazyny = login.Warehouses;
            else
                Magazyny = login.GetWarehouse();

            // When the login reports new keys, they are copied back so the next call sends them.
            // For "ebay" only the client id is copied; for any other type the access and refresh
            // tokens are.
            if (login.Wejscie.SetKeys)
            {
                if (ErrorCmd)
                {
                    evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                    {
                        ShopId = storeid,
                        SKU = "Conn2Web",
                        ErrMsg = "Zmiana kluczy",
                        Type = bralaVik.Helpers.New.EventType.INFORMATION
                    });
                }
                if (login.Wejscie.Webserwis == "ebay")
                {
                    this.SetKeys = login.Wejscie.SetKeys;
                    this.ClientID = login.Wejscie.Client_id;
                }
                else
                {
                    this.SetKeys = login.Wejscie.SetKeys;
                    this.AccessToken = login.Wejscie.AccessToken;
                    this.RefreshToken = login.Wejscie.RefreshToken;
                }
            }
            else
            {
                if (ErrorCmd)
                {
                    evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                    {
                        ShopId = storeid,
                        SKU = "Conn2Web",
                        ErrMsg = "Brak zmiany kluczy",
                        Type = bralaVik.Helpers.New.EventType.INFORMATION
                    });
                }
            }
            // A non-null token date from the login replaces the stored one; a null keeps the
            // previous value.
            if (login.Wejscie.TokenDate != null)
            {
                if (ErrorCmd)
                {
                    evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                    {
                        ShopId = storeid,
                        SKU = "Conn2Web",
                        ErrMsg = "Zmiana daty tokenu",
                        Type = bralaVik.Helpers.New.EventType.INFORMATION
                    });
                }
                this.TokenDate = login.Wejscie.TokenDate;
            }
            // Reached only after a successful check, so this always returns true.
            return zalogowany;
        }
    }





}
