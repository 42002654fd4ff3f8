/*
 * Checks Firmao login data through static members of the Firmao shop class: it sets login and
 * password, forces authorization against the URL and setting id, and reads IsAuthorized. Because
 * that state is static, it is shared by every use in the process. On failure the class's ErrMsg is
 * copied, and exceptions are not caught here.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Login
{
    internal class Firmao : ILogin
    {
        public input Wejscie { get; set; }
        public bool ModRewrite { get; set; }
        public string ErrMsg { get; set; }

        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();

        public List<Warehouse> GetWarehouse()
        {
            List<Warehouse> magazyny = new List<Warehouse>();

            return magazyny;
        }

        public bool Sprawdz()
        {
            ixraLio.Eksport.Shops.Firmao.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            ixraLio.Eksport.Shops.Firmao.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);
            if (ixraLio.Eksport.Shops.Firmao.IsAuthorized)
            {
                return true;
            }
            else
            {
                ErrMsg = ixraLio.Eksport.Shops.Firmao.ErrMsg;
                return false;
            }
        }
    }
}
