/*
 * Puts each waybill's tracking number, and optionally a status, onto its Selly order through PUT
 * orders/{OrderId}, and records the outcome per item in Msg and Odebrano. Authorization runs once
 * before the loop. Export returns true once the loop completes even if items failed, and returns
 * false with ErrMsg only when an exception escapes.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Security.Policy;

namespace ixraLio.Eksport.Interface.List
{
    class SellyAPI : IList
    {
        public input Wejscie { get; set; }

        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }

        public SellyAPI()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Export(ref ixraLio.ERP.wyslij.listy.listy _raport)
        {
            bool result = false;

            try
            {
                Eksport.Shops.SellyAPI api = new ixraLio.Eksport.Shops.SellyAPI(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                api.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                api.ForceAuthorizationIfNecessary(Wejscie.Url);
                foreach (ixraLio.ERP.wyslij.listy.list item in Wejscie.List.Listy_przewozowe)
                {
                    // Items without an order id are skipped; their message is built from the API's
                    // last status, body and error, which describe whatever call ran before, not
                    // this item.
                    if (item.OrderId == 0)
                    {
                        item.Msg = string.Format("Błąd: {2}. Kod odpowiedzi: {0}. Zawartość: {1} ", api.LastStatusCode, api.LastResponseBody, api.ErrMsg);
                        item.Odebrano = false;
                        continue;
                    }
                    Eksport.Shops.Definitions.SellyAPI.OrderUpdate.OrderUpdate updModel = new Eksport.Shops.Definitions.SellyAPI.OrderUpdate.OrderUpdate();
                    updModel.tracking_code = item.Numer;
                    // A status of 0 leaves status_id unset, so only the tracking code is sent.
                    if (item.Status != 0)
                        updModel.status_id = item.Status;
                    // The deserialized result is not used; the outcome is read from
                    // LastStatusCode.
                    api.DoRequest<bool>(string.Format("orders/{0}", item.OrderId), SendHelperREST.TypeREST.PUT, updModel, "application/json");
                    if (api.LastStatusCode == 200 || api.LastStatusCode == 204)
                    {
                        item.Msg = "List dodano";
                        item.Odebrano = true;
                        // Clearing the API error keeps an earlier failure out of later items'
                        // messages.
                        api.ErrMsg = string.Empty;
                    }
                    else
                        if (api.LastStatusCode != 200)
                    {
                        item.Msg = string.Format("Błąd: {2}. Kod odpowiedzi: {0}. Zawartość: {1} ", api.LastStatusCode, api.LastResponseBody, api.ErrMsg);
                        item.Odebrano = false;
                    }
                }
                result = true;
            }
            catch (Exception e)
            {
                ErrMsg = e.Message;
                result = false;
            }

            return result;
        }
    }
}
