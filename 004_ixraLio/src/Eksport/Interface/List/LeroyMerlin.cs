/*
 * Sends tracking numbers through Shops.LeroyMerlin, using the Castorama request and response
 * types. Each shipment takes two PUT calls: orders/{GUID}/tracking with the carrier code and
 * number, then orders/{GUID}/ship. Shipments with an unmapped carrier (OuterID "0") are skipped
 * with a message. Results go into Msg and Odebrano on the entries of Wejscie.List. Export returns
 * false only when it catches an exception, and ErrMsg then holds the exception message.
 */
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.List
{
    class LeroyMerlin : IList
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public List<ShopStatus> xCarriers = new List<ShopStatus>();

        public LeroyMerlin()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
        }

        public bool Export(ref ERP.wyslij.listy.listy _raport)
        {
            bool result = false;
            try
            {
                var beu = new Shops.LeroyMerlin(Wejscie.Login, Wejscie.Sandbox, Wejscie.ConnStrEmo, Wejscie.IdUstawienia);

                foreach (ERP.wyslij.listy.list item in Wejscie.List.Listy_przewozowe)
                {
                    if (item.OuterID == "0")
                    {
                        item.Odebrano = false;
                        item.Msg = string.Format("Spedytor: *{0}* nie jest zmapowany w MarketPlace->Ustawienia wybierasz ustawienie Marketplace a następnie mapowanie w zakładce \"Mapa dostaw\" ", item.Separator);
                        continue;
                    }
                    else
                    {
                        string endpoint = string.Format("orders/{0}/tracking", item.GUID);
                        // The whole Numer is sent as one tracking number, and OuterID as the
                        // carrier code.
                        var payload = new Shops.Request.Castorama.SetOrderTracking.OrderTracking()
                        {
                            carrier_code = item.OuterID,
                            tracking_number = item.Numer
                        };
                        var packageResponse = beu.DoRequest<Shops.Response.Castorama.Orders.Orders>(endpoint, SendHelperREST.TypeREST.PUT, payload);


                        // Only a 204 from the tracking PUT leads on to the ship call. Any other
                        // code is reported with the status and body.
                        if (beu.LastStatusCode == ((int)System.Net.HttpStatusCode.NoContent))
                        {
                            item.Msg = "OK";
                            item.Odebrano = true;

                            // Both outcomes of the ship call below overwrite this message, so it
                            // survives only if that call throws.
                            item.Msg = "Wysłano informacje o paczce. Brak potwierdzenia zmiany statusu.";

                            endpoint = string.Format("orders/{0}/ship", item.GUID);
                            packageResponse = beu.DoRequest<Shops.Response.Castorama.Orders.Orders>(endpoint, SendHelperREST.TypeREST.PUT);
                            // Either a 204 or a response body containing SHIPPED counts as
                            // shipped.
                            if (beu.LastStatusCode == ((int)System.Net.HttpStatusCode.NoContent) || beu.LastResponseBody.Contains("SHIPPED"))
                            {
                                item.Msg = "OK";
                                item.Odebrano = true;
                                continue;
                            }
                            else
                            {
                                // The placeholders are in reverse order, {1} for the code and {0}
                                // for the body. For example, code 400 with body "x" gives "Kod:
                                // 400, Bład: x ".
                                item.Msg = string.Format("Kod: {1}, Bład: {0} ", beu.LastResponseBody, beu.LastStatusCode);
                                item.Odebrano = false;
                                continue;

                            }

                        }
                        else
                        {
                            item.Msg = string.Format("Kod odpowiedzi: {0}. Zawartość: {1} ", beu.LastStatusCode, beu.LastResponseBody);
                            item.Odebrano = false;
                            continue;
                        }
                    }
                }

                result = true;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                result = false;
            }
            return result;
        }


    }
}
