/*
 * Sends tracking numbers through Shops.BRW using two PUT calls per shipment. The first, to
 * orders/{GUID}/tracking, carries the carrier code and the tracking number. The second, to
 * orders/{GUID}/ship, asks for the order to be marked shipped. Shipments whose carrier is unmapped
 * (OuterID "0") are skipped with a message. Results land in Msg and Odebrano on the entries of
 * Wejscie.List, and Export returns false only when it catches an exception.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.List
{
    class BRW : IList
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public BRW()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Export(ref ERP.wyslij.listy.listy _raport)
        {
            bool result = false;
            try
            {
                var brw = new Shops.BRW(Wejscie.Login, Wejscie.ConnStrEmo, Wejscie.IdUstawienia);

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
                        // OuterID is sent as the carrier code and the whole Numer as one tracking
                        // number, without splitting.
                        var payload = new Shops.Request.Empik.SetOrderTracking.OrderTracking()
                        {
                            carrier_code = item.OuterID,
                            tracking_number = item.Numer
                        };
                        var packageResponse = brw.DoRequest<Shops.Response.Empik.Orders.Orders>(endpoint, SendHelperREST.TypeREST.PUT, payload);


                        // The ship call runs only after the tracking PUT answers 204 No Content.
                        // The interim message set next remains in Msg until the ship call decides
                        // the outcome.
                        if (brw.LastStatusCode == ((int)System.Net.HttpStatusCode.NoContent))
                        {
                            item.Msg = "Wysłano informacje o paczce. Brak potwierdzenia zmiany statusu.";

                            endpoint = string.Format("orders/{0}/ship", item.GUID);
                            packageResponse = brw.DoRequest<Shops.Response.Empik.Orders.Orders>(endpoint, SendHelperREST.TypeREST.PUT);
                            // The order counts as shipped if the status is 204 or if the response
                            // body contains SHIPPED.
                            if (brw.LastStatusCode == ((int)System.Net.HttpStatusCode.NoContent) || brw.LastResponseBody.Contains("SHIPPED"))
                            {
                                item.Msg = "OK";
                                item.Odebrano = true;
                            }
                            else
                            {
                                // The ship response body is appended to the interim message, so
                                // Msg holds both texts.
                                item.Msg += brw.LastResponseBody;
                                continue;

                            }

                        }
                        else
                        {
                            // The placeholders run in reverse order: {1} is the body and {0} the
                            // status code, so the text shows the body first and the code second.
                            item.Msg = string.Format("Błąd przy wysyłaniu informacji o przesyłce: {1}. Kod odpowiedzi: {0} ", brw.LastStatusCode, brw.LastResponseBody);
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
