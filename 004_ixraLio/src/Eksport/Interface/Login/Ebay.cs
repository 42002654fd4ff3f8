/*
 * Tests an eBay connection by calling the sell account privilege endpoint with the stored user
 * token, and keeps Wejscie's token fields in step with the client's token. Wejscie.Client_id
 * carries the access token and Wejscie.TokenDate its expiry. SetKeys on Wejscie marks whether they
 * were replaced. On a 401 the token is refreshed once and the request repeated.
 */
using System;
using System.Collections.Generic;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using Newtonsoft.Json;
using ixraLio.Eksport.Shops.Definitions.Wix.Login;
using ixraLio.Eksport.Shops;
using static ixraLio.Eksport.Shops.Castorama;
using ixraLio.Eksport.Shops.Response.Castorama;

namespace ixraLio.Eksport.Interface.Login
{
    class Ebay : ILogin
    {
      
        public input Wejscie { get; set; }
        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();

        public bool ModRewrite
        {
            get; set;
        }

        public string ErrMsg
        {
            get;set;

        }

        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
        public List<Warehouse> GetWarehouse()
        {
            var lWarehouse = new List<Warehouse>();
            return lWarehouse;
        }

       


        public bool Sprawdz()
        {
            bool sprawdz = false;
           var eb= new Shops.Ebay(Wejscie.Sandbox, Wejscie.ConnStrEmo, Wejscie.IdUstawienia); 
           // A missing TokenDate is replaced by a time one minute in the past, so the token is
           // handed over with an expiry already reached.
           eb.SetUserTokens(Wejscie.Client_id, Wejscie.TokenDate ?? DateTime.Now.AddMinutes(-1), Wejscie.Client_secret);
           var message = eb.DoRequest<dynamic>("/sell/account/v1/privilege", SendHelperREST.TypeREST.GET, null, "application/json", "application/json");

            if (eb.LastStatusCode == 200)
            {

                // After a 200 the client's current token is compared with the stored one. A
                // different, non-empty token is copied to Wejscie with SetKeys true; otherwise
                // SetKeys becomes false and TokenDate is cleared.
                Shops.Ebay.TokenData token = eb.GetAccessToken();

                if (!String.IsNullOrEmpty(token.AccessToken) && token.AccessToken != Wejscie.Client_id)
                {
                    Wejscie.SetKeys = true;
                    Wejscie.Client_id = token.AccessToken;
                    Wejscie.TokenDate= token.ExpiresAt;
                  
                }
                else
                {
                    Wejscie.SetKeys = false;
                    Wejscie.TokenDate = null;
                }

                sprawdz = true;
            }
            else if (eb.LastStatusCode == 403)
            {
                // A 403 still returns true, with ErrMsg carrying the access-denied text.
                ErrMsg = "Brak dostępu do tego zasobu. Prosimy o kontakt.";
                sprawdz = true;
            }
            else if (eb.LastStatusCode == 401)
            {
                // On a 401 success needs three things: the refresh must succeed, the refreshed
                // token must be new and non-empty, and the repeated request must return 200.
                if (eb.RefreshAccessToken())
                {
                    
                    Shops.Ebay.TokenData token = eb.GetAccessToken();

                    // If the refreshed token is empty or equal to the stored one, the method
                    // returns false without setting ErrMsg.
                    if (!String.IsNullOrEmpty(token.AccessToken) && token.AccessToken != Wejscie.Client_id)
                    {
                        Wejscie.SetKeys = true;
                        Wejscie.Client_id = token.AccessToken;
                        Wejscie.TokenDate = token.ExpiresAt;
                        // The client is given the refreshed token and its expiry before the
                        // request is repeated.
                        eb.SetUserTokens(Wejscie.Client_id, Wejscie.TokenDate ?? DateTime.Now.AddMinutes(-1), Wejscie.Client_secret);

                        message = eb.DoRequest<dynamic>("/sell/account/v1/privilege", SendHelperREST.TypeREST.GET, null, "application/json", "application/json");

                        if (eb.LastStatusCode == 200)
                        {
                            // Even when the retry succeeds, ErrMsg tells the user the token was
                            // refreshed and asks them to try again.
                            ErrMsg = "Wygląda na to, że Twój access token wygasł. Odświeżyliśmy go — spróbuj ponownie.";
                            sprawdz = true;
                        }
                        else
                        { ErrMsg = "Spróbuj ponownie sparować konto.";
                            sprawdz = false;
                        }

                    }


                }
                else
                {
                    ErrMsg = "Podano błędne dane.";
                    sprawdz = false;
                }
            }



            // Status codes other than 200, 401 and 403 return false and leave ErrMsg unchanged.
            return sprawdz;
            
         
        }
    }
}
