/*
 * Checks a connection by creating a Shops.ShoperREST client with the connection string and
 * settings id, setting the login and password, forcing authorization against the URL, and reading
 * IsAuthorized. No exception is caught. GetWarehouse returns an empty list.
 */
using bralaVik.Helpers.New;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows.Forms;
using ixraLio.Eksport.Shops;

namespace ixraLio.Eksport.Interface.Login
{
    class ShoperREST : ILogin
    {
        public input Wejscie { get; set; }

        public bool ModRewrite { get; set; }
        public string ErrMsg { get; set; }

        public bool Sprawdz()
        {
            var sellasist = new Shops.ShoperREST(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            sellasist.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            sellasist.ForceAuthorizationIfNecessary(Wejscie.Url);

            if (sellasist.IsAuthorized)
            {
                return true;
            }
            else
            {
                // The error_description of the last error takes priority when present; a missing
                // error object or blank text falls back to the status code and the raw response.
                if (!string.IsNullOrEmpty(sellasist.LastErrorOccurred?.error_description))
                {
                    ErrMsg = sellasist.LastErrorOccurred?.error_description;
                }
                else
                {
                    ErrMsg = string.Format("Błąd {0}. Odpowiedź : {1}", sellasist.LastStatusCode, sellasist.LastRequestResponse);
                }

                return false;
            }
        }
        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();

        public List<Warehouse> GetWarehouse()
        {
            var result = new List<Warehouse>();

            return result;
        }
    }
}
