/*
 * Checks a connection by authorizing through the static Shops.DALVOBEX helper and fetching the
 * currency list, which must hold at least one entry for success. On failure, ErrMsg is built from
 * the HTTP status in SendHelperREST.LastStatusCode or from the error JSON kept in
 * Shops.DALVOBEX.LastRequestResponse. Any exception is caught and reported as a login error.
 * GetWarehouse returns an empty list.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Produkt.DALVOBEXCurrency;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows.Forms;
using ixraLio.Eksport.Shops;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Login
{
    /// <summary>
    /// Connection check for DALVOBEX that requests the currency list.
    /// </summary>
    class DALVOBEX : ILogin
    {
        public input Wejscie { get; set; }

        public bool ModRewrite { get; set; }
        public string ErrMsg { get; set; }

        /// <summary>
        /// No warehouse lookup is done here; the result is always a new, empty list.
        /// </summary>
        public List<Warehouse> GetWarehouse()
        {
            var result = new List<Warehouse>();

            return result;
        }

        public bool Sprawdz()
        {
            ErrMsg = string.Empty;
            var result = false;
            try
            {
                // Authorization is forced with the stored URL and settings id before
                // SetAuthorizationParams stores the login and password; both are static calls on
                // Shops.DALVOBEX.
                Shops.DALVOBEX.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);
                Shops.DALVOBEX.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);

                var response = Shops.DALVOBEX.DoRequest<ixraLio.Eksport.Interface.Produkt.DALVOBEXCurrency.Response>("currencies", SendHelperREST.TypeREST.GET, null);

                if (response == null || response.data == null)
                {

                    if (SendHelperREST.LastStatusCode == 401)
                    {
                        ErrMsg = "Błędna autoryzacja (401)";
                    }
                    else
                    {
                        // A body that is not JSON makes the deserializer throw, and the catch
                        // below turns that into the login error message; a body with no message
                        // text gives, for a status of 500, "Błąd nieznany (kod:500)".
                        var errorParams = Newtonsoft.Json.JsonConvert.DeserializeObject<ixraLio.Eksport.Shops.DALVOBEX.ErrorDefinition>(Shops.DALVOBEX.LastRequestResponse);

                        if (errorParams != null && !string.IsNullOrEmpty(errorParams.message))
                        {
                            ErrMsg = errorParams.message;
                        }
                        else
                        {
                            ErrMsg = string.Format("Błąd nieznany (kod:{0})", SendHelperREST.LastStatusCode);
                        }
                    }



                }
                else
                {
                    // One item is enough for success: an empty currency list leaves result false
                    // with ErrMsg still empty.
                    foreach (var item in response.data)
                    {
                        result = true;
                    }
                }
            }
            catch (Exception ec)
            {
                ErrMsg = "Błąd przy logowaniu. Opis: " + ec.Message;
                result = false;
            }

            return result;
        }

        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();
    }
}
