/*
 * Sends product parameters to a shop through the Shops.SellyAPI REST client as a feature list.
 * Only Dokladnie(List<ParametrHelper>) does work. It finds the shop product id, authorizes a
 * connection and PUTs all parameters in one JSON body to products/{id}, judging success by the
 * HTTP status. On failure it parses the error body and writes an ERROR entry to evLog. The other
 * members log a WARNING and return false or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ixraLio.ERP.web;
using bralaVik.Helpers.New;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Parametr
{
    class SellyAPI : IParametr
    {
        #region Properites
        public List<EventLogHelper> evLog { get; set; }

        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }

        #endregion

        #region Init
        public SellyAPI()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
        }
        #endregion


        #region IFeatures

        public bool Dokladnie()
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Eksport parametrów metodą dokładną nie jest dostępny! Proszę włączyć opcję 'nowa metoda wysyłania parametrów' oknie 'Sklep'->'Ustawienia'->'cechy produktów'",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.WARNING
            });
            return false;
        }

        public bool Dokladnie(List<ParametrHelper> parametry)
        {
            var ok = false;

            // Takes the first positive ProduktId in list order, skipping entries without a shop
            // id; for example, ids 0, 15, 22 give 15, and a list with no positive id gives 0.
            var productId = parametry.Where(p => p.ProduktId > 0).Select(p => p.ProduktId).FirstOrDefault();

            // Without a shop product nothing is sent; the INFO entry names the first entry's
            // symbol, which is null for an empty list.
            if (productId == 0)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = string.Format("Nie odnaleziono produktu {0} w sklepie. Eksport parametrów nie możliwy", parametry.Select(p => p.Symbol).FirstOrDefault()),
                    ShopId = Wejscie.IdUstawienia,
                    Type = EventType.INFO
                });
                return false;
            }
            

            var conn = new Shops.SellyAPI(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            // Credentials are set before ForceAuthorizationIfNecessary, which uses them together
            // with the shop URL.
            conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url);


            var body = new Shops.Definitions.SellyAPI.Product.Product();

            body.features = new List<Shops.Definitions.SellyAPI.Product.Feature>();
            
            foreach(var p in parametry)
            {
                // Each parameter becomes its own feature with a one-element values array; entries
                // with the same name are not merged and are sent as separate features.
                body.features.Add(new Shops.Definitions.SellyAPI.Product.Feature() { name = p.Parametr, values = new string[1] { p.Wartosc } });
            }


            // The returned value is not used; the outcome is decided by LastStatusCode after this
            // call.
            var res = conn.DoRequest<bool>(string.Format("products/{0}", productId), SendHelperREST.TypeREST.PUT, body, "application/json");

            // Both 200 and 204 count as success; any other status code goes to the error branch.
            if (conn.LastStatusCode == 204 || conn.LastStatusCode == 200)
            {
                ok = true;
            }
            else 
            {
                // The error body is parsed with the AddCustomer error type; its message_detail is
                // preferred, and conn.ErrMsg is the fallback when the body gives no detail.
                var result = JsonConvert.DeserializeObject<ixraLio.Eksport.Shops.Definitions.SellyAPI.AddCustomer.AddCustomerResponseError>(conn.LastResponseBody);

                // Wejscie.Produkt must be set before calling, since both messages and the SKU
                // field below read its p_PN.
                string strNotification = string.Empty;

                if (result != null && !string.IsNullOrEmpty(result.message_detail))
                {
                    strNotification = string.Format("Błąd podczas aktualizacji parametrów do produktu: *{0}* dla met. dokładnej. Opis: {1}", Wejscie.Produkt.Wlasciwosci.p_PN, result.message_detail);
                }
                else
                {
                    strNotification = string.Format("Błąd podczas aktualizacji parametrów do produktu: *{0}* dla met. dokładnej. Opis: {1}", Wejscie.Produkt.Wlasciwosci.p_PN, conn.ErrMsg);
                }
                
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = strNotification,
                    ShopId = Wejscie.IdUstawienia,
                    SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                    StackTrace = string.Empty,
                    Type = EventType.ERROR
                });
                ok = false;
            }
            return ok;
        }

        public List<Parametr> Pobierz()
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Eksport parametrów metodą dokładną nie jest dostępny! Proszę włączyć opcję 'nowa metoda wysyłania parametrów' oknie 'Sklep'->'Ustawienia'->'cechy produktów'",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.WARNING
            });
            return new List<Parametr>();
        }

        public bool Szybko(string xmlString)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Eksport parametrów metodą dokładną nie jest dostępny! Proszę włączyć opcję 'nowa metoda wysyłania parametrów' oknie 'Sklep'->'Ustawienia'->'cechy produktów'",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.WARNING
            });
            return false;
        }
        #endregion
    }
}
