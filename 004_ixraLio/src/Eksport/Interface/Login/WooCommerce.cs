/*
 * Validates shop credentials by making one authenticated GET list request for the taxes resource
 * and treating HTTP status 200 as success. Any other status is turned into an ErrMsg built from
 * the reply's error messages, parsed with Json.NET, or from the raw body when parsing yields
 * nothing. Warehouse members return empty lists.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.WooCommerce.Taxes.Response;
using ixraLio.Eksport.Interface.WooCommerce.V3;
using ixraLio.Eksport.Shops;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Login
{
    class WooCommerce : ILogin
    {
        public Eksport.Interface.input Wejscie { get; set; }
        public bool ModRewrite { get; set; }

        public string ErrMsg { get; set; }

        public bool Sprawdz()
        {
            ErrMsg = string.Empty;
            bool wynik = false;

            try
            {
                Shops.WooCommerceREST sklep = new Shops.WooCommerceREST(Wejscie.ConnStrCalbetro);

                sklep.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                sklep.SetUrl(Wejscie.Url);

                // The tax list itself is discarded; only LastStatusCode and LastResponseBody, read
                // afterwards, matter. Any status other than 200, including other 2xx codes, counts
                // as failure.
                sklep.DoListRequest<Tax>("taxes", Eksport.SendHelperREST.TypeREST.GET);

                if(sklep.LastStatusCode == 200)
                {
                    ErrMsg = string.Empty;
                    wynik = true;
                }
                else
                {
                    ErrorObject response = null;
                    string message = string.Empty;
                    try
                    {
                        response = JsonConvert.DeserializeObject<ErrorObject>(sklep.LastResponseBody);

                        if(response != null && response.errors != null)
                        {
                            foreach (ixraLio.Eksport.Interface.WooCommerce.V3.Error e in response.errors)
                            {
                                // Messages are joined with no separator, so two errors run
                                // together in ErrMsg.
                                message += e.message;
                            }
                        }
                    }catch { }

                    // response is null both when parsing threw, since the empty catch swallows the
                    // exception, and when the body deserialized to null; either way the raw body
                    // is shown instead of the joined messages.
                    if(response == null)
                    {
                        ErrMsg =string.Format( "Odpowiedź serwera www. Kod: {1}, Opis błędu: {0}", sklep.LastResponseBody,sklep.LastStatusCode);
                        wynik = false;
                    }
                    else
                    {
                        ErrMsg = string.Format("Odpowiedź serwera www. Kod: {1}, Opis błędu: {0}", message, sklep.LastStatusCode);
                        wynik = false;
                    }
                }
            }
            catch(Exception ex)
            {
                // wynik keeps its initial false here, so an exception always yields false.
                ErrMsg = "Błąd podczas nawiązywania połączenia ze sklepem. Szczegóły: " + ex.Message;
            }

            return wynik;
        }

        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();

        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();

        public List<Warehouse> GetWarehouse()
        {
            return new List<Warehouse>();
        }
    }
}
