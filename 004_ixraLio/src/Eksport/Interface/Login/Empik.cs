/*
 * Checks Empik login data by creating a shop client from login, sandbox flag, connection string
 * and setting id, and then requesting "version". The login counts as valid only when the status is
 * 200 and the reply carries a non-empty version string. A 401 sets the invalid-key message, and
 * any other failure returns false with ErrMsg left as it was. GetWarehouse returns a new empty
 * list.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using System.Collections.Generic;
using ixraLio.Eksport.Shops.Response.Empik;

namespace ixraLio.Eksport.Interface.Login
{
    internal class Empik : ILogin
    {
        public input Wejscie { get; set; }
        public bool ModRewrite { get; set; }
        public string ErrMsg { get; set; }

        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();
        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();

        public List<Warehouse> GetWarehouse()
        {
            List<Warehouse> magazyny = new List<Warehouse>();
            return magazyny;
        }

        public bool Sprawdz()
        {
            bool Authorized = false;
            ixraLio.Eksport.Shops.Empik empik = new ixraLio.Eksport.Shops.Empik(Wejscie.Login, Wejscie.Sandbox, Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            Me version = empik.DoRequest<Me>($"version", SendHelperREST.TypeREST.GET, null);

            if (empik.LastStatusCode == 200 && version != null && !string.IsNullOrEmpty(version.version))
            {
                Authorized = true;
            }
            else
            {
                if (empik.LastStatusCode == 401)
                {
                    ErrMsg = "Podano błędny klucz api.";
                    Authorized = false;
                }
            }

            return Authorized;
        }
    }
}
