/*
 * Obtains a Hebe access token with client credentials and stores it in Wejscie. Authorization
 * state lives in static members of the Hebe shop class, so a token already held from an earlier
 * call is reused without a request. Otherwise it posts a client_credentials token request with
 * admin scope and PL audience to auth/token and checks the static state again. On success, token,
 * expiry and SetKeys are written to Wejscie.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Request.Hebe.Login;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Login
{
    internal class Hebe : ILogin
    {
        public input Wejscie { get; set; }
        public bool ModRewrite { get; set; }
        public string ErrMsg { get; set; }

        public List<Warehouse> GetWarehouse()
        {
            List<Warehouse> magazyny = new List<Warehouse>();

            return magazyny;
        }

        public bool Sprawdz()
        {
            // The instance is built from client id, secret and LoginBasic; the authorization state
            // read next is static, not part of this instance.
            ixraLio.Eksport.Shops.Hebe hebe = new ixraLio.Eksport.Shops.Hebe(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.LoginBasic);

            if (ixraLio.Eksport.Shops.Hebe.IsAuthorized)
            {
                Wejscie.TokenDate = ixraLio.Eksport.Shops.Hebe.TokenExpireTime;
                Wejscie.AccessToken = Shops.Hebe.AccessToken;
                Wejscie.SetKeys = true;
                return true;
            }

            GenerateToken gToken = new GenerateToken()
            {
                grant_type = "client_credentials",
                client_id = Wejscie.Client_id,
                client_secret = Wejscie.Client_secret,
                domain_id = Wejscie.LoginBasic,
                scope = "admin",
                audience = "PL"
            };

            // The returned object is discarded; whether the token request worked is read from the
            // static IsAuthorized and token members afterwards.
            hebe.DoRequest<ixraLio.Eksport.Shops.Response.Empik.Me>($"auth/token", SendHelperREST.TypeREST.POST, gToken);

            if (Shops.Hebe.IsAuthorized)
            {
                Wejscie.TokenDate = ixraLio.Eksport.Shops.Hebe.TokenExpireTime;
                Wejscie.AccessToken = Shops.Hebe.AccessToken;
                Wejscie.SetKeys = true;
                return true;
            }
            else
            {
                // Message order is the class's ErrMsg first, then the last error's description,
                // and then a text built from the status code and raw response, with a fixed
                // fallback when that response is empty.
                if (!string.IsNullOrEmpty(ixraLio.Eksport.Shops.Hebe.ErrMsg))
                {
                    ErrMsg = ixraLio.Eksport.Shops.Hebe.ErrMsg;
                    return false;
                }
                else
                {
                    if (!string.IsNullOrEmpty(ixraLio.Eksport.Shops.Hebe.LastErrorOccurred?.error_description))
                    {
                        ErrMsg = ixraLio.Eksport.Shops.Hebe.LastErrorOccurred?.error_description;
                    }
                    else
                    {
                        ErrMsg = $"Błąd {ixraLio.Eksport.Shops.Hebe.LastStatusCode}. Odpowiedź : {(!string.IsNullOrEmpty(ixraLio.Eksport.Shops.Hebe.LastRequestResponse) ? ixraLio.Eksport.Shops.Hebe.LastRequestResponse : "Brak autorzyacji")}";
                    }
                    return false;
                }
            }
        }

        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();
        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
    }
}
