/*
 * Checks Erli login data by creating a client from login, sandbox flag, connection string and
 * setting id and requesting "Me". Success rests only on the reply having a non-empty name; the
 * status code is not consulted on that path. GetWarehouse returns a new empty list.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Response.Erli;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Login
{
    internal class Erli : ILogin
    {
        public input Wejscie { get; set; }
        public bool ModRewrite { get; set; }
        public string ErrMsg { get; set; }
        public bool Sprawdz()
        {
            bool Authorized = false;
            ixraLio.Eksport.Shops.Erli erli = new ixraLio.Eksport.Shops.Erli(Wejscie.Login, Wejscie.Sandbox,Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            Me? localResult = erli.DoRequest<Me>("Me", SendHelperREST.TypeREST.GET, null);

            if (localResult != null && !string.IsNullOrEmpty(localResult.name))
            {
                Authorized = true;
            }
            else
            {
                // Only a 401 sets a message; other failures return false with ErrMsg untouched.
                if (erli.LastStatusCode == 401)
                {
                    ErrMsg = "Podano błędny klucz api.";
                    Authorized = false;
                }
            }
            return Authorized;
        }


        public List<Warehouse> GetWarehouse()
        {
            List<Warehouse> magazyny = new List<Warehouse>();

            return magazyny;
        }

        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();
    }
}
