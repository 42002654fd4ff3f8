/*
 * Uses a new Shops.SellyAPI client for each call, configured with the connection string, settings
 * id, login, password and URL. Sprawdz forces authorization and, on success, copies the token and
 * its expiry time from the class's static members into Wejscie for the caller to keep.
 * GetWarehouse reads the warehouses endpoint and maps each entry to a Typ 1 warehouse.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.Warehouses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using ixraLio.Eksport.Shops;

namespace ixraLio.Eksport.Interface.Login
{
    class SellyAPI : ILogin
    {
        public input Wejscie { get; set; }

        public bool ModRewrite { get; set; }
        public string ErrMsg { get; set; }

        /// <summary>
        /// There is no try/catch here, so request errors and entries without an id reach the
        /// caller.
        /// </summary>
        public List<Warehouse> GetWarehouse()
        {
            var result = new List<Warehouse>();

            var sellyAPI = new Shops.SellyAPI(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            sellyAPI.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            sellyAPI.ForceAuthorizationIfNecessary(Wejscie.Url);
            var tp = sellyAPI.DoRequest<Warehouses>("warehouses", SendHelperREST.TypeREST.GET, null,  "application/json");

            // Success needs status 200 and at least one entry. Otherwise ErrMsg is set only when
            // the client recorded its own error text, so an empty list with no error returns
            // silently.
            if (sellyAPI.LastStatusCode == 200 && tp != null && tp.data != null && tp.data.Count() > 0)
            {
                foreach (var item in tp.data.ToList())
                {
                    // warehouse_id.Value throws InvalidOperationException when an entry has no id.
                    result.Add(new Warehouse() { Id = item.warehouse_id.Value, Name = item.name, Typ = 1 });
                }
            }
            else if (!string.IsNullOrWhiteSpace(sellyAPI.ErrMsg))
            {
                ErrMsg = "Błąd podczas pobierania listy magazynów. Opis: " + sellyAPI.ErrMsg;
            }

            return result;
        }

        public bool Sprawdz()
        {
            ErrMsg = string.Empty;
            var result = false;
            try
            {
                var sellyAPI = new Shops.SellyAPI(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                sellyAPI.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                sellyAPI.ForceAuthorizationIfNecessary(Wejscie.Url);

                // IsAuthorized, TokenExpireTime and AccessToken are read statically from
                // Shops.SellyAPI, not from the sellyAPI instance.
                if (Shops.SellyAPI.IsAuthorized)
                {
                    Wejscie.TokenDate = Shops.SellyAPI.TokenExpireTime;
                    Wejscie.AccessToken = Shops.SellyAPI.AccessToken;
                    return true;
                }
                else
                {
                    ErrMsg = sellyAPI.ErrMsg;
                    return false;
                }

            }
            catch (Exception ec)
            {
                result = false;
                ErrMsg = "Wyjątek. Opis" + ec.Message;
            }

            return result;
        }

        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();
    }
}
