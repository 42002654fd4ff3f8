/*
 * Tests an Amazon connection with one GET to the seller marketplace participations endpoint and
 * branches only on the HTTP status code of that call. The Shops.Amazon client is built from
 * Wejscie's URL, connection string, login and stored access and refresh tokens. On a 403 it tries
 * to obtain new tokens from Wejscie.KodAutoryzacji and writes them back into Wejscie, setting
 * SetKeys.
 */
using System.Collections.Generic;
using DocumentFormat.OpenXml.Office.CoverPageProps;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using Newtonsoft.Json;
using static ixraLio.Eksport.Shops.Castorama;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.Ceneo.OutPut.GetPayments;

namespace ixraLio.Eksport.Interface.Login
{
    class Amazon : ILogin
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
            var amz = new Shops.Amazon(Wejscie.Url, Wejscie.ConnStrEmo, Wejscie.Login, Wejscie.AccessToken, Wejscie.RefreshToken);

             // The deserialized body is discarded; only LastStatusCode is inspected below.
             amz.DoRequest<GetPayments>(@"sellers/v1/marketplaceParticipations", SendHelperREST.TypeREST.GET, null, null,false);


             if (amz.LastStatusCode == 200)
            {
                ErrMsg = "OK";
                sprawdz = true;
            }
             else if (amz.LastStatusCode == 401)
             {
                 ErrMsg = "Podano błędny klucz api.";
                 sprawdz = false;
             }
             else if (amz.LastStatusCode == 403)
            {
                // A 403 exchanges the authorization code for a refresh token, then that token for
                // an access token. When a refresh token is obtained, the method still returns
                // false and leaves ErrMsg as it was.
                string token = amz.GetRefreshToken(Wejscie.KodAutoryzacji);

                if (!string.IsNullOrEmpty(token))
                {
                    Wejscie.SetKeys = true;
                    Wejscie.RefreshToken = token;
                    string access = amz.GetAccessToken(token);
                    // An empty access token keeps the earlier Wejscie.AccessToken, while the new
                    // refresh token is stored anyway.
                    if (!string.IsNullOrEmpty(access))
                        Wejscie.AccessToken = access;
                }
                else
                {
                     ErrMsg = "Odmowa dostępu.";
                     sprawdz = false;
                }
             }
             else
             {
                 // Any other status, for example 500, gives the generic connection error.
                 ErrMsg = "Błąd połączenia.";
                 sprawdz = false;
             }
             
          




            return sprawdz;
            
         
        }
    }
}
