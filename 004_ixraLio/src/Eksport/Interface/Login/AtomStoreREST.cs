/*
 * Implements ILogin for AtomStore REST. Sprawdz builds a shop client from the input settings,
 * gives it the login and password, and passes when the client reports IsAuthorized. Otherwise it
 * copies the client's error. GetWarehouse returns a new empty list.
 */
using bralaVik.Helpers.New;
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Login
{
    /// <summary>
    /// Connection check for AtomStore REST: logs in through the shop client, as its Status and
    /// Stany siblings do before each request.
    /// </summary>
    class AtomStoreREST : ILogin
    {
        public input Wejscie { get; set; }
        public bool ModRewrite { get; set; }
        public string ErrMsg { get; set; }
        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();

        public List<Warehouse> GetWarehouse()
        {
            return new List<Warehouse>();
        }

        public bool Sprawdz()
        {
            // Cleared first, so a passing check leaves no message from an earlier run.
            ErrMsg = String.Empty;
            try
            {
                ixraLio.Eksport.Shops.AtomStoreREST shop = new ixraLio.Eksport.Shops.AtomStoreREST(Wejscie.ConnStrEmo, Wejscie.CzasPostoju, Wejscie.Url, Wejscie.IdUstawienia);
                shop.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                if (shop.IsAuthorized)
                {
                    return true;
                }
                ErrMsg = shop.ErrMsg;
                return false;
            }
            catch (Exception ex)
            {
                // Any exception, whether from building the client or from authorizing, becomes a
                // false result carrying its message, so Sprawdz does not throw.
                ErrMsg = "Wyjątek. Opis" + ex.Message;
                return false;
            }
        }
    }
}
