/*
 * Checks shop credentials by posting a one-item stock update to the stocks endpoint and reading
 * the success flag of the reply. Sprawdz builds the Shops.ASPShop client from the connection
 * string and settings id, forces authorization against Wejscie.Url, then fills a Stocks payload
 * from Wejscie. The result comes back as a bool, and ErrMsg describes it: "OK", the server's msg,
 * a fixed text or the exception text. GetWarehouse returns a new empty list on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using Newtonsoft.Json;
using static ixraLio.Eksport.Shops.Castorama;

namespace ixraLio.Eksport.Interface.Login
{
    class ASPShop : ILogin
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
            ErrMsg = string.Empty;
            bool sprawdz = false;

            try
            {
                var aspShop = new Shops.ASPShop(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                aspShop.ForceAuthorizationIfNecessary(Wejscie.Url);
                Produkt.ASPShops.Fast.Stocks soap = new Produkt.ASPShops.Fast.Stocks();

                // Login may carry a user and a token separated by '|'. For "user|tok", auth_user
                // is "user" and auth_token is "tok". Without a '|' only auth_user is set and
                // auth_token keeps its default. Any part after a second '|' is ignored.
                var login = Wejscie.Login.Split('|');
                soap.auth_user = login[0];

                if (login.Count() > 1)
                {
                    soap.auth_token = login[1];
                }

                soap.auth_pwd = Wejscie.Pwd;
                // The request sends a single stock entry with quantity 0; the check looks only at
                // whether the call is accepted.
                soap.stock = new Produkt.ASPShops.Fast.Stock[]
                {
                    new Produkt.ASPShops.Fast.Stock()
                    {
                        product_code = "test-produkt.example",
                        stock_quantity = 0
                    }
                };

                var message = aspShop.DoRequest<Produkt.ASPShops.Fast.Response>(@"stocks", SendHelperREST.TypeREST.POST, soap);

                // A null reply is reported as an invalid server response, separately from a reply
                // whose success flag is false.
                if (message != null)
                {
                    if (message.success)
                    {
                        sprawdz = true;
                        ErrMsg = "OK";
                    }
                    else
                    {
                        ErrMsg = message.msg;
                        sprawdz = false;
                    }

                }
                else
                {
                    ErrMsg = "Błędna odpowiedź serwera.";
                    sprawdz = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception ends in false, with its message appended to the fixed prefix. This
                // covers the client constructor, the authorization step and the request.
                ErrMsg = "Błąd przy logowaniu. Opis: " + ex.Message;
                sprawdz = false;
            }


            return sprawdz;


        }
    }
}
