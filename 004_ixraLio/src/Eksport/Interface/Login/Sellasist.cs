/*
 * Checks a connection by creating a Shops.Sellasist client with the connection string and timeout,
 * authorizing with the API key in Wejscie.Login, and requesting the status list. Only the HTTP
 * status code decides the outcome; the parsed reply is not inspected. GetWarehouse returns an
 * empty list.
 */
using bralaVik.Helpers.New;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows.Forms;
using ixraLio.Eksport.Shops;

namespace ixraLio.Eksport.Interface.Login
{
    class Sellasist : ILogin
    {
        public output Wyjscie { get; set; }
        public input Wejscie { get; set; }

        public bool ModRewrite { get; set; }
        public string ErrMsg { get; set; }

        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();

        public Sellasist()
        {
            Wyjscie = new output();
            Wejscie = new input();
        }

        public bool Sprawdz()
        {
            var result = true;
            try
            {
                var sella = new ixraLio.Eksport.Shops.Sellasist(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
                sella.SetAuthorizationParams(Wejscie.Login);
                sella.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

                var test = sella.DoRequest<ixraLio.Eksport.Interface.Sellasist.Status.Response.Statuses.Status[]>("statuses", SendHelperREST.TypeREST.GET, null);

                // Both 200 and 406 count as a working key and set ErrMsg to OK; any other code is
                // reported as a wrong API key.
                if (sella.LastStatusCode == 200)
                {
                    ErrMsg = "OK";
                    result = true;
                }
                else if (sella.LastStatusCode == 406)
                {
                    ErrMsg = "OK";
                    result = true;
                }
                else
                {
                    ErrMsg = "Błędny klucz API";
                    result = false;
                }

            }
            catch (Exception ec)
            {
                // Exceptions from building the client, authorizing or sending the request end here
                // with result false.
                result = false;
                ErrMsg = ec.Message;
            }

            return result;
        }

        public List<Warehouse> GetWarehouse()
        {
            var result = new List<Warehouse>();

            return result;
        }
    }
}
